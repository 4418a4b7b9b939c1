/*
 * Links an optional source member code to an optional destination member code under one data link
 * dimension, with an operator character.
 */
namespace MelveRo.Model.DTO.DataLinkDTO
{
    public class DataLinkDimensionMemberVO
    {
        public int Code { get; set; }

        public int DataLinkDimensionCode { get; set; }

        public int? MemberSourceCode { get; set; }

        public bool IsMemberSourceDataMember { get; set; }

        public int? MemberDestinationCode { get; set; }

        /// <summary>
        /// Left unset, this char holds '\0'.
        /// </summary>
        public char Operator { get; set; }
    }
}

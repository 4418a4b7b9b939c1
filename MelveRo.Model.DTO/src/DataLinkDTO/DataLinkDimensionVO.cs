using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    /// <summary>
    /// Data Transfer Object of <see cref="DataLinkDimensionVO"/>
    /// </summary>
    public class DataLinkDimensionVO
    {
        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensionVO.Code"/>
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensionVO.DataLinkCode"/>
        /// </summary>
        public int DataLinkCode { get; set; }

        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensionVO.DimensionSource"/>
        /// </summary>
        public string DimensionSource { get; set; }

        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensionVO.DimensionDestination"/>
        /// </summary>
        public string DimensionDestination { get; set; }

        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensionVO.IsAutomaticMatch"/>
        /// </summary>
        public bool IsAutomaticMatch { get; set; }

        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensionVO.DataLinkDimensionMembers"/>
        /// </summary>
        public List<DataLinkDimensionMemberVO> DataLinkDimensionMembers { get; set; } =
            new List<DataLinkDimensionMemberVO>();

        /// <summary>
        /// Gets or sets the list of members that the system finds automatically
        /// </summary>
        public List<DataLinkDimensionMemberVO> DataLinkDimensionMembersAutomatic { get; set; } =
            new List<DataLinkDimensionMemberVO>();
    }
}

/*
 * One member pair: its own code plus the member codes in dimensions A and B.
 */
namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipMemberDTO
    {
        public long Code { get; set; }

        public int MemberDimensionACode { get; set; }

        public int MemberDimensionBCode { get; set; }
    }
}

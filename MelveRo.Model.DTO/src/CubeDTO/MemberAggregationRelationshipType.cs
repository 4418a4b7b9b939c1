/*
 * Explicit values run from 1 to 3, and no member has 0, the enum's default.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public enum MemberAggregationRelationshipType
    {
        AllMembers = 1,
        OnlyMemberAndDataMember = 2,
        TimeDimension = 3
    }
}

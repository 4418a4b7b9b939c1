/*
 * Query for reloading a dimension's members, with a factory that builds one from an existing
 * query.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionDTO;

public class DimensionReloadMembersDTQ : QueryDTO
{
    // Public properties
    public int ApplicationCode { get; set; }
    public string DimensionID { get; set; }

    // Methods
    public static DimensionReloadMembersDTQ Create(QueryDTO query, int applicationCode, string dimensionID)
    {
        // Starts from whatever To returns for query, then overwrites ApplicationCode and
        // DimensionID with the arguments. Those two values therefore never come from query.
        DimensionReloadMembersDTQ dimensionReloadMembers = query.To<DimensionReloadMembersDTQ>();
        dimensionReloadMembers.ApplicationCode = applicationCode;
        dimensionReloadMembers.DimensionID = dimensionID;
        return dimensionReloadMembers;
    }
}

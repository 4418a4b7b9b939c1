/*
 * Query that wraps a whole DimensionRelationshipVO from the Torvadex library rather than just its
 * code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipDynamicMembersGetDTQ : QueryDTO
    {
        public DimensionRelationshipVO DimensionRelationship { get; set; }
    }
}

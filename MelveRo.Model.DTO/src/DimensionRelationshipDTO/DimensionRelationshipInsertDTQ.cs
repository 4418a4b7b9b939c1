/*
 * Query wrapping a DimensionRelationshipDTO that starts as a new, empty instance rather than null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipInsertDTQ : QueryDTO
    {
        public DimensionRelationshipDTO DimensionRelationship { get; set; } = new DimensionRelationshipDTO();
    }
}

/*
 * Query wrapping a DimensionRelationshipDTO, which starts as a new instance so it is not null
 * unless a caller sets it to null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipSaveDTQ : QueryDTO
    {
        public DimensionRelationshipDTO DimensionRelationship { get; set; } = new DimensionRelationshipDTO();
    }
}

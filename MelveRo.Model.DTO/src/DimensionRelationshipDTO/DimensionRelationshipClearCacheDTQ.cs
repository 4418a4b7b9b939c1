/*
 * Query holding one int application code, which reads as zero when never set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipClearCacheDTQ : QueryDTO
    { 
        public int ApplicationCode { get; set; }
    }
}

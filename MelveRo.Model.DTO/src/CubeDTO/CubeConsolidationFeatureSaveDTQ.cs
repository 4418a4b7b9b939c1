/*
 * Query saving consolidation settings for the application with the given integer code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeConsolidationFeatureSaveDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public CubeConsolidationFeatureDTO CubeConsolidationFeature { get; set; }
    }
}

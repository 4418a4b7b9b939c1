/*
 * Query for applications by user and feature codes; both stay null unless set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationsByUserFeaturesGetDTQ : QueryDTO
    {
        public long? UserCode { get; set; }
        public List<int> CodeFeature { get; set; }
    }
}

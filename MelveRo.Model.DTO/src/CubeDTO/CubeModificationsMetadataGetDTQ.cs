/*
 * Carries the application code whose modification metadata is read.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeModificationsMetadataGetDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
    }
}

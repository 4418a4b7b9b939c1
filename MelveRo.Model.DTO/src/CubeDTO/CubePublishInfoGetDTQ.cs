/*
 * Carries the application code whose publish info is read.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubePublishInfoGetDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
    }
}

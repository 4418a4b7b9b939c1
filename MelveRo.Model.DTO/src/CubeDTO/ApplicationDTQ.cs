/*
 * Query with an optional application code, where null means none was given.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationDTQ : QueryDTO
    {
        public long? ApplicationCode { get; set; }
    }
}

/*
 * Carries an optional application code; it starts null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeStatusGetDTQ : QueryDTO
    {
        public long? ApplicationCode { get; set; }
    }
}

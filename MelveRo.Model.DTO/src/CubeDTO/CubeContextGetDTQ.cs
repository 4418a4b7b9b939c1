/*
 * Carries the code of one cube context to fetch.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextGetDTQ : QueryDTO
    {
        public long Code { get; set; }
    }
}

/*
 * Query naming one application by a long code, which is 0 if unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationCodeDTQ: QueryDTO
    {
        public long ApplicationCode { get; set; }
    }
}

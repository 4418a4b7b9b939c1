/*
 * Carries the code of the cube context to delete.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextDeleteDTQ : QueryDTO
    {
        public long Code { get; set; }
    }
}

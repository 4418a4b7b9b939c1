/*
 * Query holding a single int application code on the shared query base.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class LinkedListGetListDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
    }
}

/*
 * Query holding a single int linked list code on the shared query base.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class LinkedListItemsDTQ : QueryDTO
    {
        public int LinkedListCode { get; set; }
    }
}

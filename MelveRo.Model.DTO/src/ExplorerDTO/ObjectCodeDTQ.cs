/*
 * Query carrying a single object code, zero until assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectCodeDTQ : QueryDTO
    {
        public long ObjectCode { get; set; }
    }
}

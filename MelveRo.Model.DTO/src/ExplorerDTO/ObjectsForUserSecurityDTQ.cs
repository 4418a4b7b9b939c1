/*
 * Wraps an ObjectDTQ together with an optional user code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectsForUserSecurityDTQ : QueryDTO
    {
        public long? UserCode { get; set; }

        public ObjectDTQ ObjectQuery { get; set; }
    }
}

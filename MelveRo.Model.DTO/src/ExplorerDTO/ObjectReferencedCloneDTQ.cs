/*
 * Query carrying only a name string for a clone request.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectReferencedCloneDTQ : QueryDTO
    {
        public string Name { get; set; }
    }
}

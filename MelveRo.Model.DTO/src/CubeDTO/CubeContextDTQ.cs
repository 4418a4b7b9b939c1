/*
 * Holds an optional application code, application GUID and context code, plus a synchronized flag,
 * for querying cube contexts.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Infrastructure.Extension;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextDTQ : QueryDTO
    {
        public long? ApplicationCode { get; set; }
        public string ApplicationGuid { get; set; }
        public long? Code { get; set; }
        public bool Synchronized { get; set; }
    }
}

/*
 * Query for a dimension's attribute tree in an application, optionally including deleted items.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class AttributeTreeDTQ : QueryDTO
    {
        public long ApplicationCode { get; set; }
        public string DimensionId { get; set; }
        public bool IncludeDeleted { get; set; }
    }
}

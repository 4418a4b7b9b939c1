/*
 * Query that renames a hierarchy, found by application code and dimension ID, from its current
 * name to a new one.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class HierarchyRenameDTQ : QueryDTO
    {
        public long ApplicationCode { get; set; }

        public string DimensionID { get; set; }

        public string HierarchyCurrentName { get; set; }

        public string HierarchyNewName { get; set; }
    }
}

/*
 * Query naming a hierarchy to delete by application code, dimension ID and hierarchy name.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class HierarchyDeleteDTQ : QueryDTO
    {
        public long ApplicationCode { get; set; }

        public string DimensionID { get; set; }

        public string HierarchyName { get; set; }
    }
}

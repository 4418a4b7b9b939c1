/*
 * Carries a dimension value object and a UseUniqueId flag, which starts false.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionHirarchyMemberGetDTQ : QueryDTO
    {
        public bool UseUniqueId { get; set; }
        public DimensionVO Dimension { get; set; }
    }
}

/*
 * Carries a cube and a dimension to synchronize, with a HasMemberDeleted flag that starts false.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionMembersSynchronizeDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }
        public DimensionVO Dimension { get; set; }
        public bool HasMemberDeleted { get; set; }
    }
}

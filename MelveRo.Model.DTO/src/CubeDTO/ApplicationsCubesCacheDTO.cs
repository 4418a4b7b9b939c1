/*
 * Bundles cached applications with cubes keyed by integer; both collections are null until
 * assigned.
 */
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationsCubesCacheDTO
    {
        public List<ApplicationVO> ApplicationsCache { get; set; }
        public Dictionary<int, CubeVO> CubesCache { get; set; }
    }
}

/*
 * Wraps a single CubeVO, null until set.
 */
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContentDTO
    {
        private CubeVO _cube;

        public CubeVO Cube { get => _cube; set => _cube = value; }
    }
}

/*
 * Carries the cube value object to save.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeSaveDTQ : QueryDTO
    {
        private CubeVO _cube;

        public CubeVO Cube
        {
            get
            {
                return _cube;
            }
            set
            {
                _cube = value;
            }
        }

        /// <summary>
        /// Converts the query with To, then attaches the given cube as is; a null cube is stored as
        /// null.
        /// </summary>
        public static CubeSaveDTQ Create(QueryDTO query, CubeVO cube)
        {
            var data = query.To<CubeSaveDTQ>();
            data.Cube = cube;
            return data;
        }
    }
}

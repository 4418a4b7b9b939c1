/*
 * Carries a cube, a user and a role cache with a query. Create converts the query through To and
 * then assigns the three values.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class RolesDictionaryCreateDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; } = null;
        public UserVO User { get; set; } = null;
        public RoleCacheVO RoleCache { get; set; } = null;

        /// <summary>
        /// Null arguments are stored unchanged.
        /// </summary>
        public static RolesDictionaryCreateDTQ Create(QueryDTO query, CubeVO cube, UserVO user, RoleCacheVO roleCache)
        {
            var o = query.To<RolesDictionaryCreateDTQ>();
            o.Cube = cube;
            o.User = user;
            o.RoleCache = roleCache;
            return o;
        }
    }
}

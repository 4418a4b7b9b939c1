/*
 * Carries a role cache, a dimension id and one member with a query. Create converts the incoming
 * query through To and then assigns the three values unchanged.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MemberViewAllowedDTQ : QueryDTO
    {
        public RoleCacheVO RoleCache { get; set; } = null;
        public string DimensionID { get; set; } = null;
        public MemberVO Member { get; set; } = null;

        /// <summary>
        /// Null arguments are stored as null. Nothing here checks the member against the dimension
        /// id.
        /// </summary>
        public static MemberViewAllowedDTQ Create(QueryDTO query, RoleCacheVO roleCache, string dimensionID, MemberVO member)
        {
            var o = query.To<MemberViewAllowedDTQ>();
            o.RoleCache = roleCache;
            o.DimensionID = dimensionID;
            o.Member = member;            
            return o;
        }
    }
}

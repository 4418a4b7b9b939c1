/*
 * Carries form table dimension members, a role cache, two hash-uniqueness switches and a list of
 * allow dictionaries for matching members against a role. Create converts the incoming query
 * through To and then assigns each argument. Both switches default to false, and they are set only
 * by the caller.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class RoleHasMembersContextMatchDTQ : QueryDTO
    {
        public List<FormTableDimensionMemberVO> Members { get; set; } = null;
        public RoleCacheVO RoleCache { get; set; } = null;
        /// <summary>
        /// These two switches are plain inputs. Nothing here computes or checks uniqueness.
        /// </summary>
        public bool IsDimensionsHashUnique { get; set; } = false;
        public bool IsMembersHashUnique { get; set; } = false;
        public List<Dictionary<string, ListFast<int>>> DictionarysAllow { get; set; } = null;        

        /// <summary>
        /// Arguments are assigned without checks, so null members or a null allow list are passed
        /// along as null.
        /// </summary>
        public static RoleHasMembersContextMatchDTQ Create(QueryDTO query, List<FormTableDimensionMemberVO> members, RoleCacheVO roleCache, bool isDimensionsHashUnique, bool isMembersHashUnique, List<Dictionary<string, ListFast<int>>> dictionarysAllow)
        {
            var o = query.To<RoleHasMembersContextMatchDTQ>();
            o.Members = members;
            o.RoleCache = roleCache;
            o.IsDimensionsHashUnique = isDimensionsHashUnique;
            o.IsMembersHashUnique = isMembersHashUnique;
            o.DictionarysAllow = dictionarysAllow;
            return o;
        }
    }
}

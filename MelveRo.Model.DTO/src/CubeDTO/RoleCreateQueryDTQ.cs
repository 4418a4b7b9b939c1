/*
 * Carries the inputs for building a role query over a cube: the cube, a role cache, an execution
 * context, and lists of allow and deny dictionaries keyed by string. Create converts the incoming
 * query through To and then assigns each argument unchanged. Every property defaults to null.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class RoleCreateQueryDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; } = null;
        public RoleCacheVO RoleCache { get; set; } = null;
        /// <summary>
        /// ContextExecution is one dictionary, while the allow and deny sets are lists of
        /// dictionaries. These types hold the collections but do not merge or check them.
        /// </summary>
        public Dictionary<string, ListFast<int>> ContextExecution { get; set; } = null;
        public List<Dictionary<string, ListFast<int>>> DictionarysAllow { get; set; } = null;
        public List<Dictionary<string, ListFast<int>>> DictionarysDeny { get; set; } = null;

        /// <summary>
        /// The allow and deny lists are stored as given. Null or empty lists are not replaced.
        /// </summary>
        public static RoleCreateQueryDTQ Create(QueryDTO query, CubeVO cube, RoleCacheVO roleCache, Dictionary<string, ListFast<int>> contextExecution, List<Dictionary<string, ListFast<int>>> dictionarysAllow, List<Dictionary<string, ListFast<int>>> dictionarysDeny)
        {
            var o = query.To<RoleCreateQueryDTQ>();
            o.Cube = cube;
            o.RoleCache = roleCache;
            o.ContextExecution = contextExecution;
            o.DictionarysAllow = dictionarysAllow;
            o.DictionarysDeny = dictionarysDeny;
            return o;
        }
    }
}

/*
 * Query holding nested role lists and a list of dimension names. Create builds it from an existing
 * query via To and then sets both lists.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Security;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class IndexerGetDTQ : QueryDTO
    {
        #region Properties

        public List<List<RoleTorvadexVO>> Roles { get; set; }

        public List<string> Dimensions { get; set; }

        #endregion

        #region Factory

        /// <summary>
        /// Both lists are stored by reference, without copying or null checks.
        /// </summary>
        public static IndexerGetDTQ Create(QueryDTO query, List<List<RoleTorvadexVO>> roles, List<string> dimensions)
        {
            IndexerGetDTQ command = query.To<IndexerGetDTQ>();

            command.Roles = roles;
            command.Dimensions = dimensions;

            return command;
        }

        #endregion
    }
}

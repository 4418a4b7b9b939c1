/*
 * Bundles the context for building a form table against an OLAP cube into one query: the cube and
 * a cube cache keyed by int, users, the form, a format manager, a role cache, a table manager and
 * a flag for whether to retrieve data. Create converts an existing QueryDTO to this type, then
 * fills each property from its arguments.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormTableOLAPDTQ : QueryDTO
    {
        public Dictionary<int, CubeVO> CubesCache { get; set; }

        public CubeVO Cube { get; set; }

        public List<UserVO> Users { get; set; }

        public UserVO User { get; set; }

        /// <summary>
        /// Fully qualified because this namespace has its own FormVO class, which the bare name
        /// would resolve to.
        /// </summary>
        public Torvadex.Torvadex.VO.Forms.FormVO Form { get; set; }

        public MultiFormSourceFormatManagerVO FormatManager { get; set; }

        public bool RetrieveData { get; set; }

        public RoleCacheVO RoleCache { get; set; }

        public FormTableManagerVO FormTableManager { get; set; }

        public static FormTableOLAPDTQ Create(QueryDTO query, Dictionary<int, CubeVO> cubesCache, CubeVO cube, List<UserVO> users, UserVO user, Torvadex.Torvadex.VO.Forms.FormVO form, MultiFormSourceFormatManagerVO formatManager, bool retrieveData, RoleCacheVO roleCache, FormTableManagerVO formTableManager)
        {
            // The assignments that follow store references, so the caches, lists and managers are
            // shared with the caller, not copied.
            FormTableOLAPDTQ tableDataQuery = query.To<FormTableOLAPDTQ>();
            tableDataQuery.CubesCache = cubesCache;
            tableDataQuery.Cube = cube;
            tableDataQuery.Users = users;
            tableDataQuery.User = user;
            tableDataQuery.Form = form;
            tableDataQuery.FormatManager = formatManager;
            tableDataQuery.RetrieveData = retrieveData;
            tableDataQuery.RoleCache = roleCache;
            tableDataQuery.FormTableManager = formTableManager;

            return tableDataQuery;
        }
    }
}

/*
 * Query for a form table's member tree from a cube, carrying role lists that allow or deny access
 * alongside the form, its filter, a populating flag and an optional format manager. Two Create
 * overloads build it from an existing query via To. The full overload assigns every property from
 * its arguments. The short overload forwards to it with all role and relationship inputs null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class FormTableMembersTreeOLAPDTQ : QueryDTO
    {
        #region Properties

        public CubeVO Cube { get; set; }

        public FormVO Form { get; set; }

        public FormFilterVO FormFilter { get; set; }

        public List<RoleTorvadexVO> RolesAllow { get; set; }

        public List<RoleTorvadexVO> RolesDeny { get; set; }

        public List<List<RoleTorvadexVO>> RolesDimRelList { get; set; }

        /// <summary>
        /// Maps string keys to ListFast&lt;int&gt; collections; it is null when the short Create
        /// overload is used.
        /// </summary>
        public Dictionary<string, ListFast<int>> DictionaryFastDimensionRelationship { get; set; }

        public List<RoleTorvadexVO> RolesTransfEmployee { get; set; }

        public List<RoleTorvadexVO> RolesAllowRead { get; set; }

        public List<RoleTorvadexVO> RolesDenyWrite { get; set; }

        /// <summary>
        /// IsPopulating is passed through by both overloads and has no default.
        /// </summary>
        public bool IsPopulating { get; set; }

        /// <summary>
        /// FormatManager is optional in both overloads and stays null when omitted.
        /// </summary>
        public MultiFormSourceFormatManagerVO FormatManager { get; set; }

        #endregion

        #region Factory

        /// <summary>
        /// Assigns each argument to its matching property one to one, with no null checks or
        /// copying, so the command shares the caller's lists and dictionary.
        /// </summary>
        public static FormTableMembersTreeOLAPDTQ Create
        (
            QueryDTO query,
            CubeVO cube,
            FormVO form,
            FormFilterVO formFilter,
            List<RoleTorvadexVO> rolesAllow,
            List<RoleTorvadexVO> rolesDeny,
            List<List<RoleTorvadexVO>> rolesDimRelList,
            Dictionary<string, ListFast<int>> dictionaryFastDimensionRelationship,
            List<RoleTorvadexVO> rolesTransfEmployee,
            List<RoleTorvadexVO> rolesAllowRead,
            List<RoleTorvadexVO> rolesDenyWrite,
            bool isPopulating,
            MultiFormSourceFormatManagerVO formatManager = null
        )
        {
            // To creates the command from the incoming query before any property is filled in.
            FormTableMembersTreeOLAPDTQ command = query.To<FormTableMembersTreeOLAPDTQ>();
            command.Cube = cube;
            command.Form = form;
            command.FormFilter = formFilter;
            command.RolesAllow = rolesAllow;
            command.RolesDeny = rolesDeny;
            command.RolesDimRelList = rolesDimRelList;
            command.DictionaryFastDimensionRelationship = dictionaryFastDimensionRelationship;
            command.RolesTransfEmployee = rolesTransfEmployee;
            command.RolesAllowRead = rolesAllowRead;
            command.RolesDenyWrite = rolesDenyWrite;
            command.IsPopulating = isPopulating;
            command.FormatManager = formatManager;
            return command;
        }

        public static FormTableMembersTreeOLAPDTQ Create
        (
            QueryDTO query,
            CubeVO cube,
            FormVO form,
            FormFilterVO formFilter,
            bool isPopulating,
            MultiFormSourceFormatManagerVO formatManager = null
        )
        {
            // Passes null for the seven role and relationship arguments in the full overload's
            // order: RolesAllow, RolesDeny, RolesDimRelList, the relationship dictionary,
            // RolesTransfEmployee, RolesAllowRead and RolesDenyWrite.
            return FormTableMembersTreeOLAPDTQ.Create(query, cube, form, formFilter, null, null, null, null, null, null, null, isPopulating, formatManager);
        }

        #endregion
    }
}

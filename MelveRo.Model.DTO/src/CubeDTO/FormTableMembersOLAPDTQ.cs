/*
 * Query for form table members of a cube, carrying the form, its filter, two flags, a deny list
 * and an allow filter. Create converts an existing query with To and then assigns the cube, form,
 * filter, flags and optional allow filter on top.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class FormTableMembersOLAPDTQ : QueryDTO
    {
        #region Properties

        public CubeVO Cube { get; set; }

        public FormFilterVO FormFilter { get; set; }

        public FormVO Form { get; set; }

        public bool ShowDataMembers { get; set; }

        public bool AddCalculatedMember { get; set; }

        /// <summary>
        /// Create does not assign MembersUniqueIDDeny; callers set it themselves when it is needed.
        /// </summary>
        public List<string> MembersUniqueIDDeny { get; set; }

        public ListFast<int> FilterAllow { get; set; }

        #endregion

        #region Factory

        public static FormTableMembersOLAPDTQ Create(QueryDTO query, CubeVO cube, FormFilterVO formFilter, FormVO form, bool showDataMembers, bool addCalculatedMember, ListFast<int> filterAllow = null)
        {
            // To produces the command from the incoming query; only the properties assigned below
            // come from the arguments.
            FormTableMembersOLAPDTQ command = query.To<FormTableMembersOLAPDTQ>();

            command.Cube = cube;
            command.FormFilter = formFilter;
            command.Form = form;
            command.ShowDataMembers = showDataMembers;
            command.AddCalculatedMember = addCalculatedMember;
            // filterAllow defaults to null, so FilterAllow is null when the caller omits it.
            command.FilterAllow = filterAllow;

            return command;
        }

        #endregion
    }
}

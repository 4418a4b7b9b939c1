/*
 * Defines the result of loading a form page and the query that asks for it. FormPageDataDTO
 * carries nested member lists, selected members, filter VOs and page items. FormPageDataDTQ
 * extends the base query with the cube, users, form, workflow processes and instance, the current
 * user, page values, and the format and table managers. Create starts from an existing query and
 * fills these fields in.
 */
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.BPM;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using MelveRo.Model.DTO.DataFormDTO;
using FormFilterVO = Torvadex.Torvadex.VO.Forms.FormFilterVO;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormPageDataDTO
    {

        public List<List<FormTableDimensionMemberDTO>> MemberList { get; set; }
        public List<FormTableDimensionMemberDTO> SelectedMembersList { get; set; }
        public List<FormFilterVO> FormFilterList { get; set; }
        public List<List<MelveRo.Model.DTO.DataFormDTO.FormFilterPageItemVO>> FormFilterPagesItems { get; set; }
        public FormPageDataDTO()
        {
        }
    }
    public class FormPageDataDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }
        public List<UserVO> Users { get; set; }
        public FormVO Form { get; set; }
        public Dictionary<int, WorkflowProcessVO> Processes { get; set; }
        public WorkflowInstanceVO Instance { get; set; }
        public UserVO User { get; set; }
        public Dictionary<string, string> PagesValues { get; set; }
        public FormatManagerDTO FormatManager { get; set; }
        public FormTableManagerVO FormTableManager { get; set; }
        public bool BypassRoles { get; set; }
        /// <summary>
        /// Copies the base query's fields through To, then assigns each argument. When no format
        /// manager is passed, one is built from cube and form.Format, so form must be non-null in
        /// that case. A missing table manager becomes new FormTableManagerVO(false), and
        /// BypassRoles defaults to false.
        /// </summary>
        public static FormPageDataDTQ Create(QueryDTO query, CubeVO cube, List<UserVO> users, FormVO form, Dictionary<int, WorkflowProcessVO> processes, WorkflowInstanceVO instance, UserVO user, Dictionary<string, string> pagesValues,
            FormatManagerDTO formatManager = null, FormTableManagerVO formTableManager = null, bool bypassRoles = false)
        {
            FormPageDataDTQ formPageDataDTQ = query.To<FormPageDataDTQ>();
            formPageDataDTQ.Cube = cube;
            formPageDataDTQ.Users = users;
            formPageDataDTQ.Form = form;
            formPageDataDTQ.Processes = processes;
            formPageDataDTQ.Instance = instance;
            formPageDataDTQ.User = user;
            formPageDataDTQ.PagesValues = pagesValues;
            formPageDataDTQ.FormatManager = formatManager ?? new FormatManagerDTO(cube, form.Format);
            formPageDataDTQ.FormTableManager = formTableManager ?? new FormTableManagerVO(false);
            formPageDataDTQ.BypassRoles = bypassRoles;
            return formPageDataDTQ;
        }
    }
}

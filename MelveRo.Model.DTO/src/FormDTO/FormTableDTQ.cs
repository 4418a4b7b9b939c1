/*
 * Extends the base query with what is needed to build a form table: application and cube caches,
 * the current cube, users, the user, the form, a format manager, a workflow instance, page values,
 * a table manager and page filters. Create copies the base query through To and then sets each
 * field from its arguments.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.BPM;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormTableDTQ : QueryDTO
    {
        public List<ApplicationVO> ApplicationsCache { get; set; }
        public Dictionary<int, CubeVO> CubesCache { get; set; }
        public CubeVO Cube { get; set; }
        public List<UserVO> Users { get; set; }
        public UserVO User { get; set; }
        public FormVO Form { get; set; }
        public MultiFormSourceFormatManagerVO FormatManager { get; set; }
        public WorkflowInstanceVO Instance { get; set; }
        public Dictionary<string, string> PagesValues { get; set; }
        public FormTableManagerVO FormTableManager { get; set; }
        public List<FormFilterVO> Pages { get; set; }

        /// <summary>
        /// Pages is not among the arguments, so it stays null until set separately. The other
        /// fields take the argument references as given, including null.
        /// </summary>
        public static FormTableDTQ Create(QueryDTO query, List<ApplicationVO> applicationsCache,
            Dictionary<int, CubeVO> cubesCache, CubeVO cube, List<UserVO> users, UserVO user,
            FormVO form, MultiFormSourceFormatManagerVO formatManager, WorkflowInstanceVO instance, Dictionary<string, string> pagesValues,
            FormTableManagerVO formTableManager)
        {
            FormTableDTQ dtq = query.To<FormTableDTQ>();
            dtq.ApplicationsCache = applicationsCache;
            dtq.CubesCache = cubesCache;
            dtq.Cube = cube;
            dtq.Users = users;
            dtq.User = user;
            dtq.Form = form;
            dtq.FormatManager = formatManager;
            dtq.Instance = instance;
            dtq.PagesValues = pagesValues;
            dtq.FormTableManager = formTableManager;
            return dtq;
        }
    }
}

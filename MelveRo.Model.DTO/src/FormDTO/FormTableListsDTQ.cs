/*
 * Extends the base query with the caches, cube, users, user, form, format manager, workflow
 * instance and table manager for a form table's lists. PagesValues starts as an empty dictionary,
 * so it is non-null unless replaced.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.BPM;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormTableListsDTQ : QueryDTO
    {
        public List<ApplicationVO> ApplicationsCache { get; set; }
        public Dictionary<int, CubeVO> CubesCache { get; set; }
        public CubeVO Cube { get; set; }
        public List<UserVO> Users { get; set; }
        public UserVO User { get; set; }
        public FormVO Form { get; set; }
        public MultiFormSourceFormatManagerVO FormatManager { get; set; }
        public WorkflowInstanceVO Instance { get; set; }
        public FormTableManagerVO FormTableManager { get; set; }
        public Dictionary<string, string> PagesValues { get; set; } = new Dictionary<string, string>();
    }
}

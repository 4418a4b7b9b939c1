/*
 * Query holding the context for a form table's pages: the cube, the user, the form, a workflow
 * instance and a cache of workflow processes keyed by int. PagesValues starts as an empty
 * dictionary; the other members start null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.BPM;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormTablePagesDTQ : QueryDTO
    {
        public Dictionary<string, string> PagesValues { get; set; } = new Dictionary<string, string>();

        public CubeVO Cube { get; set; }

        public UserVO User { get; set; }

        public Torvadex.Torvadex.VO.Forms.FormVO Form { get; set; }

        public WorkflowInstanceVO Instance { get; set; }

        public Dictionary<int, WorkflowProcessVO> ProcessesCache { get; set; }
    }
}

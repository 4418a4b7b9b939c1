/*
 * Query holding the context for building a form table's rows: application and cube caches, users,
 * the form and its format and table managers, a workflow instance, a data table filter and the
 * current page values. PagesValues and MergedCellsMap start empty and the two flags have set
 * defaults, while all other members start null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.BPM;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormTableRowsDTQ : QueryDTO
    {
        public List<ApplicationVO> ApplicationsCache { get; set; }

        public Dictionary<int, CubeVO> CubesCache { get; set; }

        public CubeVO Cube { get; set; }

        public List<UserVO> Users { get; set; }

        public UserVO User { get; set; }

        public Torvadex.Torvadex.VO.Forms.FormVO Form { get; set; }

        public MultiFormSourceFormatManagerVO FormatManager { get; set; }

        public WorkflowInstanceVO Instance { get; set; }

        public FormTableManagerVO FormTableManager { get; set; }

        public MelveRo.Model.DTO.DataFormDTO.DataTableFilterDTO Filter { get; set; }

        public Dictionary<string, string> PagesValues { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Metadata defaults to true and CheckTimeLeaves to false, so a caller sets them only to
        /// change that.
        /// </summary>
        public bool Metadata { get; set; } = true;

        public bool CheckTimeLeaves { get; set; } = false;

        /// <summary>
        /// Starts empty so merged cell groups can be appended without a null check.
        /// </summary>
        public List<FormCellMergeGroupDTO> MergedCellsMap { get; set; } = new List<FormCellMergeGroupDTO>();
    }
}

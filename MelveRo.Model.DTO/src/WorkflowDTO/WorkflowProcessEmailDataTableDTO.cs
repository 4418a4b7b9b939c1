using System.Collections.Generic;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Returns the data of email associated with the process, the datatable and the process and data table parameters linked to the email
    /// </summary>
    public class WorkflowProcessEmailDataTableDTO
    {
        public int DataTableCode { get; set; }

        /// <summary>
        /// Each field holds an expression string rather than resolved text.
        /// </summary>
        public string NameExpression { get; set; }
        public string ToExpression { get; set; }
        public string CcExpression { get; set; }
        public string SubjectExpression { get; set; }
        public string BodyExpression { get; set; }

        public List<WorkflowProcessParameterVO> WorkflowProcessParameters { get; set; }

        /// <summary>
        /// The parameter list starts empty, so callers can add to it without a null check.
        /// </summary>
        public WorkflowProcessEmailDataTableDTO()
        {
            WorkflowProcessParameters = new List<WorkflowProcessParameterVO>();
        }
    }
}

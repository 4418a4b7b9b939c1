using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Use this DTO to create new process
    /// </summary>
    public class WorkflowProcessDTO : WorkflowProcessVO
    {        /// <summary>
             /// Gets or sets the DataTableResponsibleColumnNameCode
             /// </summary>
        public int? DataTableResponsibleColumnNameCode { get; set; }

        /// <summary>
        /// Gets or sets the DataTableResponsibleColumnValueCode
        /// </summary>
        public int? DataTableResponsibleColumnValueCode { get; set; }

        /// <summary>
        /// Gets or sets the DataTableResponsibleColumnSortCode
        /// </summary>
        public int? DataTableResponsibleColumnSortCode { get; set; }
    }
}

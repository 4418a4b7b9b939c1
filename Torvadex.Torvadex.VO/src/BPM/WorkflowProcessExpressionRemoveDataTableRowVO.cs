namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionRemoveDataTableRowVO : WorkflowProcessExpressionItemVO
    {
        /// <summary>Name of the Data Table</summary>
        public string DataTableName { get; set; }
        /// <summary>Constructor</summary>
        public WorkflowProcessExpressionRemoveDataTableRowVO()
        {
            this.Filters = new WorkflowProcessExpressionFilterCollectionVO();
        }
        /// <summary>Filters used for search Row</summary>
        public WorkflowProcessExpressionFilterCollectionVO Filters { get; set; }
    }
}

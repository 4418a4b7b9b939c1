namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionLoadDataTableRowsVO : WorkflowProcessExpressionItemVO
    {
        /// <summary>Name of the Data Table</summary>
        public string DataTableName { get; set; }
        /// <summary>Constructor</summary>
        public WorkflowProcessExpressionLoadDataTableRowsVO()
        {
            this.Filters = new WorkflowProcessExpressionFilterCollectionVO();
        }
        /// <summary>Filters loaded for search rows</summary>
        public WorkflowProcessExpressionFilterCollectionVO Filters { get; set; }
        /// <summary>Name of the Column</summary>
        public string ColumnName { get; set; }
    }
}

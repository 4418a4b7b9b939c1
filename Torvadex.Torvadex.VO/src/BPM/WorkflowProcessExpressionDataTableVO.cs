namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionDataTableVO : WorkflowProcessExpressionItemVO
    {
        /// <summary>Gets or sets the name of the data table.</summary>
        /// <value>The name of the data table.</value>
        public string DataTableName { get; set; }
        /// <summary>Gets or sets the identity.</summary>
        /// <value>The identity.</value>
        public WorkflowProcessExpressionItemVO RowIdentity { get; set; }
        /// <summary>Gets or sets the name of the column.</summary>
        /// <value>The name of the column.</value>
        public string ColumnName { get; set; }
        /// <summary>Gets or sets the value.</summary>
        /// <value>The value.</value>
        public WorkflowProcessExpressionItemVO CellValue { get; set; }
    }
}

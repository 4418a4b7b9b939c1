namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionColumnVO : WorkflowProcessExpressionItemVO
    {
        /// <summary>Gets or sets the name of the column.</summary>
        /// <value>The name of the column.</value>
        public string ColumnName { get; set; }

        public WorkflowProcessExpressionColumnVO(string columnName)
        {
            ColumnName = columnName;
        }
    }
}

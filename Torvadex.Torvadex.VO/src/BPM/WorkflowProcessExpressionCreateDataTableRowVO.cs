/*
 * Expression item naming a data table, with a filter collection that starts empty so filters can
 * be added at once.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionCreateDataTableRowVO : WorkflowProcessExpressionItemVO
    {
        public WorkflowProcessExpressionCreateDataTableRowVO()
        {
            this.Filters = new WorkflowProcessExpressionFilterCollectionVO();
        }

        public string DataTableName { get; set; }
        public WorkflowProcessExpressionFilterCollectionVO Filters { get; set; }
    }
}

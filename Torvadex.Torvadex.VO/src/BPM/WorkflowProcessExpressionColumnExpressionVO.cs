/*
 * Expression item that holds a raw expression string, set once by the constructor.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionColumnExpressionVO : WorkflowProcessExpressionItemVO
    {
        /// <summary>Gets or sets the expression.</summary>
        /// <value>The expression.</value>
        public string Expression { get; set; }

        public WorkflowProcessExpressionColumnExpressionVO(string expression)
        {
            Expression = expression;
        }
    }
}

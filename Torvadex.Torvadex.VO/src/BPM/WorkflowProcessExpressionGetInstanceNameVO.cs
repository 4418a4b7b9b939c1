/*
 * Expression item with no data; only its type distinguishes it.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionGetInstanceNameVO : WorkflowProcessExpressionItemVO
    {
    }
}

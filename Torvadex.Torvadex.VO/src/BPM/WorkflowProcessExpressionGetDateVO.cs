/*
 * Expression item with no data of its own; its type alone marks it.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionGetDateVO : WorkflowProcessExpressionItemVO
    {
    }
}

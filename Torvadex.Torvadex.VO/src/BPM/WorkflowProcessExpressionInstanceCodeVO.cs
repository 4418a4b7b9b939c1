/*
 * Expression item carrying no data; its class alone identifies it.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionInstanceCodeVO : WorkflowProcessExpressionItemVO
    {
    }
}

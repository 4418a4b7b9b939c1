/*
 * Expression item holding a name; IsInstance and NeedEvaluate report true for it.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionParameterInstanceVO : WorkflowProcessExpressionItemVO
    {
        public string Name { get; set; }
    }
}

/*
 * Expression item holding a name and an application code.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionParameterDataLoadVO : WorkflowProcessExpressionItemVO
    {
        public string Name { get; set; }

        public int ApplicationCode { get; set; }
    }
}

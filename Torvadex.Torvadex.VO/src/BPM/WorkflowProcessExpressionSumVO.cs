/*
 * Expression item holding a single name string.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionSumVO : WorkflowProcessExpressionItemVO
    {
        /// <summary>Nome da coluna</summary>
        public string Name { get; set; }
    }
}

/*
 * Responsible positions Previous, Current and Next at 0, 1 and 2.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowProcessExpressionResponsibleType {
		Previous = 0,
		Current = 1,
		Next = 2
	}
}

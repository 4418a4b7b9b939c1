/*
 * Logical operators with AND at 0 and OR at 1.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowProcessExpressionLogicalOperatorType {
		AND = 0,
		OR = 1
	}
}

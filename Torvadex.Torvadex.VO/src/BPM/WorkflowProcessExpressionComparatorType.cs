/*
 * Workflow expression comparators, from Equal at 0 through GreaterThanOrEqual at 5, each set
 * explicitly.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowProcessExpressionComparatorType {
		Equal = 0,
		Different = 1,
		LessThan = 2,
		LessThanOrEqual = 3,
		GreaterThan = 4,
		GreaterThanOrEqual = 5
	}
}

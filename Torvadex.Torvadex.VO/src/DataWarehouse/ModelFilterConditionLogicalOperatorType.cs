/*
 * Filter joins with OR at 0 and AND at 1, the reverse of
 * WorkflowProcessExpressionLogicalOperatorType.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	public enum ModelFilterConditionLogicalOperatorType {
		OR = 0,
		AND = 1
	}
}

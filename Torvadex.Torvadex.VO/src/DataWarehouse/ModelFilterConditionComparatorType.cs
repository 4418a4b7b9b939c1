/*
 * Filter comparators 0 to 7: six ordered comparisons, then In at 6 and NotIn at 7.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	public enum ModelFilterConditionComparatorType {
		Equal = 0,
		Different = 1,
		LessThan = 2,
		LessThanOrEqual = 3,
		GreaterThan = 4,
		GreaterThanOrEqual = 5,
		In = 6,
		NotIn = 7
	}
}

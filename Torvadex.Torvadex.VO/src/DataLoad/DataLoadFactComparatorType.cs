/*
 * Fact filter comparators 0 to 4: Equal at 0, the greater forms at 1 and 2, and the lower forms at
 * 3 and 4.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataLoadFactComparatorType {
		Equal = 0,
		GreaterThan = 1,
		GreaterOrEqualThan = 2,
		LowerThan = 3,
		LowerOrEqualThan = 4
	}
}

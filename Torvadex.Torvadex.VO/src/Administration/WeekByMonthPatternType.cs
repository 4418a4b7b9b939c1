/*
 * Three week-by-month patterns numbered 0 to 2, with PATTERN445 as the default.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum WeekByMonthPatternType {
		PATTERN445 = 0,
		PATTERN454 = 1,
		PATTERN544 = 2
	}
}

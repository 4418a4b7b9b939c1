/*
 * Time period kinds numbered 0 to 7, from Year down through Day, then Period and All.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum TimePeriodType {
		Year = 0,
		HalfYear = 1,
		Quarter = 2,
		Month = 3,
		Week = 4,
		Day = 5,
		Period = 6,
		All = 7
	}
}

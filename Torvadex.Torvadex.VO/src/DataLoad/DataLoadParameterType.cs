/*
 * Load parameter data kinds Date, Decimal, Integer and Text at 0 to 3.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataLoadParameterType {
		Date = 0,
		Decimal = 1,
		Integer = 2,
		Text = 3
	}
}

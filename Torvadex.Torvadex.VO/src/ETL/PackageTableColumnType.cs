/*
 * Package column kinds Text 0, Integer 1, Decimal 2 and Datetime 3.
 */
namespace Torvadex.Torvadex.VO.ETL {
	public enum PackageTableColumnType {
		Text = 0,
		Integer = 1,
		Decimal = 2,
		Datetime = 3
	}
}

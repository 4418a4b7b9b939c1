/*
 * Source formats ODBC 0, EXCEL 1 and CSV 2.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataLoadSourceType {
		ODBC = 0,
		EXCEL = 1,
		CSV = 2
	}
}

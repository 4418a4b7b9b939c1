/*
 * Report query entries, with Folder at 0 and Query at 1.
 */
namespace Torvadex.Torvadex.VO.Reports {
    public enum ReportQueryType {
		Folder = 0,
		Query = 1
	}
}

/*
 * External report kinds numbered 0 to 4, with File as the default.
 */
namespace Torvadex.Torvadex.VO.Reports {
	public enum ReportExternalType {
		File = 0,
		Url = 1,
		MobileReport = 2,
		PowerBIReport = 3,
		PowerBIEmbeddedReport = 4
	}
}

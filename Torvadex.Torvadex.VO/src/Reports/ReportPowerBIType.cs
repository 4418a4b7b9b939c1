/*
 * Report kinds, with Report at 0 and Dashboard at 1.
 */
namespace Torvadex.Torvadex.VO.Reports {
	public enum ReportPowerBIType {
		Report = 0,
		Dashboard = 1
	}
}

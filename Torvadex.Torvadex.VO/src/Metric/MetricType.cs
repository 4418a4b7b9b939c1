/*
 * Metric kinds with explicit numbers; ApplicationCycles is 4 even though it is listed before
 * CubePublish at 3.
 */
namespace Torvadex.Torvadex.VO.Metric {
	public enum MetricType {
		FormOpenning = 0,
		FormSaving = 1,
		FormulaExecution = 2,
		ApplicationCycles = 4,
		CubePublish = 3
	}
}

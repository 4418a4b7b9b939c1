/*
 * Scenario states in which Unopened, though listed last, is 0 and therefore the default; Opened is
 * 1 and Closed is 2.
 */
namespace Torvadex.Torvadex.VO.Consolidation {
	public enum ConsolidationScenarioType {
		Opened = 1,
		Closed = 2,
		Unopened = 0
	}
}

/*
 * Scenario log kinds COPY at 1 and SIMULATION at 2; a zero value names neither.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum ScenarioLogType {
		COPY = 1,
		SIMULATION = 2
	}
}

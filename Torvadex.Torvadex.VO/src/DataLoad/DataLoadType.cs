/*
 * Load targets, with Dimension at 0 and Fact at 1.
 */
namespace Torvadex.Torvadex.VO.DataLoad {
	public enum DataLoadType {
		Dimension = 0,
		Fact = 1
	}
}

/*
 * Filter kinds, with Model at 0 and Security at 1.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	public enum ModelFilterType {
		Model = 0,
		Security = 1
	}
}

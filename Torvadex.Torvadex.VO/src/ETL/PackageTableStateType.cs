/*
 * Package table states Stopped 0, Loading 1 and Loaded 2.
 */
namespace Torvadex.Torvadex.VO.ETL {
	public enum PackageTableStateType {
		Stopped = 0,
		Loading = 1,
		Loaded = 2
	}
}

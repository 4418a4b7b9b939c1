/*
 * Two partition storage modes, with ROLAP at 0, which is also the default, and MOLAP at 1.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum PartitionStorageModeType {
		ROLAP = 0,
		MOLAP = 1
	}
}

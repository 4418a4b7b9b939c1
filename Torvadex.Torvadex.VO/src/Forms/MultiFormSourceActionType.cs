/*
 * Source actions where None is default(int), which is 0, followed by Task at 1 and Instance at 2.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MultiFormSourceActionType {
		None = default(int),
		Task,
		Instance
	}
}

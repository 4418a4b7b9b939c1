/*
 * Job package states Stopped 0, Running 1 and Finished 2.
 */
namespace Torvadex.Torvadex.VO.ETL {
	public enum JobPackageStateType {
		Stopped = 0,
		Running = 1,
		Finished = 2
	}
}

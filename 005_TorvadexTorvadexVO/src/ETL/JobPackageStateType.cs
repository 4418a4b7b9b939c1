namespace Torvadex.Torvadex.VO.ETL {
	public enum JobPackageStateType {
		Created = 0,
		Running = 1,
		Finished = 2
	}
}

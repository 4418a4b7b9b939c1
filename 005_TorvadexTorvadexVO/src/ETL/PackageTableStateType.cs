namespace Torvadex.Torvadex.VO.ETL {
	public enum PackageTableStateType {
		Created = 0,
		Loading = 1,
		Loaded = 2
	}
}

/*
 * Column kinds marked Serializable, counted by position from Unknown at 0 to Bit at 9.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	[System.Serializable()]
	public enum ModelTableColumnType {
		Unknown = 0,
		Decimal,
		Integer,
		Date,
		Time,
		DateTime,
		Text,
		User,
		Update,
		Bit
    }
}

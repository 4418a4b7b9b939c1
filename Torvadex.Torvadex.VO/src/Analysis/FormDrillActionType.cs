/*
 * Drill actions numbered 0 to 10, with None at 0. The five Drivers kinds occupy 6 through 10.
 */
namespace Torvadex.Torvadex.VO.Analysis {
	public enum FormDrillActionType {
		None = 0,
		Up = 1,
		Down = 2,
		Formula = 3,
		Journal = 4,
		DataLoad = 5,
		DriversAll = 6,
		DriversEmpty = 7,
		DriversEmptyIncDataMembers = 8,
		DriversAllIncDataMembers = 9,
		DriversValues = 10
	}
}

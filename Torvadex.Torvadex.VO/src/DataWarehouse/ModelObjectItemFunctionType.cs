/*
 * Model item functions with explicit numbers 0 to 14, with None as the default. The LastNonEmpty,
 * FirstNonEmpty, First and Last kinds take 8 to 11.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {
	public enum ModelObjectItemFunctionType {
		None = 0,
		Sum = 1,
		Selector = 2,
		Avg = 3,
		Count = 4,
		Max = 5,
		Min = 6,
		YTD = 7,
		LastNonEmpty = 8,
		FirstNonEmpty = 9,
		First = 10,
		Last = 11,
		Zero = 12,
		WeightedAverage = 13,
		Filter = 14
	}
}

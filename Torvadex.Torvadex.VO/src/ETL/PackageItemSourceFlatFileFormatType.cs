/*
 * Flat file layouts, with Delimited at 0 and FixedWidth at 1.
 */
namespace Torvadex.Torvadex.VO.ETL {
	public enum PackageItemSourceFlatFileFormatType {
		Delimited = 0,
		FixedWidth = 1
	}
}

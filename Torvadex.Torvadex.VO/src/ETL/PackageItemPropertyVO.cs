/*
 * One named string setting held by PackageItemPropertyCollectionVO.
 */
namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageItemPropertyVO
	{
		#region Properties

		public string Name { get; set; }
		public string Value { get; set; }

		#endregion
	}
}

/*
 * A link between two package items that is itself stored as an item. ConnectOutgoing and
 * ConnectIncoming fill in both of its ends.
 */
namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageItemConnectionVO : PackageItemVO
	{
		#region Properties

		public PackageItemVO ItemSource { get; set; }
		public PackageItemVO ItemDestination { get; set; }

		#endregion
	}
}

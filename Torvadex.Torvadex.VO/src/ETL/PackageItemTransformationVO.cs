/*
 * A middle item with one incoming and one outgoing connection. IncomingItem and OutgoingItem
 * return the far end of each link, or null while that side is unconnected. CanConnectIncoming and
 * CanConnectOutgoing stay true only until that side is set.
 */
namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageItemTransformationVO : PackageItemVO, IPackageItemIncomingConnection, IPackageItemOutgoingConnection
	{
		#region Properties

		public PackageItemConnectionVO IncomingConnection { get; set; }
		public PackageItemVO IncomingItem
		{
			get
			{
				if (IncomingConnection == null)
				{
					return null;
				}
				return IncomingConnection.ItemSource;
			}
		}
		public PackageItemConnectionVO OutgoingConnection { get; set; }
		public PackageItemVO OutgoingItem
		{
			get
			{
				if (OutgoingConnection == null)
				{
					return null;
				}
				return OutgoingConnection.ItemDestination;
			}
		}
		#endregion
	}
}

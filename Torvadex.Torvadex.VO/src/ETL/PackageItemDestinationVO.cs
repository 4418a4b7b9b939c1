/*
 * Base for destinations, which accept one incoming connection. IncomingItem returns that
 * connection's source, or null while unconnected.
 */
namespace Torvadex.Torvadex.VO.ETL
{
	public abstract class PackageItemDestinationVO : PackageItemVO, IPackageItemIncomingConnection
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

		#endregion
	}
}

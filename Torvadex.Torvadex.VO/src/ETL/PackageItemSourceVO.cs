/*
 * Base for sources, which have one outgoing connection. OutgoingItem returns that connection's
 * destination, or null while unconnected.
 */
namespace Torvadex.Torvadex.VO.ETL
{
	public abstract class PackageItemSourceVO : PackageItemVO, IPackageItemOutgoingConnection
	{
		#region Properties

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

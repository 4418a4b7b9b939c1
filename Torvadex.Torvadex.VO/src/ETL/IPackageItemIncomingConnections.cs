/*
 * List of incoming connections on a package item. Add and Remove return bool, connections are read
 * by a count with int index access, and GetIncomingItem resolves each connection's item.
 */
namespace Torvadex.Torvadex.VO.ETL {
	public interface IPackageItemIncomingConnections {

		bool AddIncomingConnection(
			PackageItemConnectionVO connection
		);

		bool RemoveIncomingConnection(
			PackageItemConnectionVO connection
		);

		int CountIncomingConnections();

		PackageItemConnectionVO GetIncomingConnection(
			int index
		);

		PackageItemVO GetIncomingItem(
			PackageItemConnectionVO connection
		);
	}
}

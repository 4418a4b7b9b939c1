/*
 * List of outgoing connections on a package item. Add and Remove return bool, connections are read
 * by a count with int index access, and GetOutgoingItem resolves each connection's item.
 */
namespace Torvadex.Torvadex.VO.ETL {
	public interface IPackageItemOutgoingConnections {

		bool AddOutgoingConnection(
			PackageItemConnectionVO connection
		);

		bool RemoveOutgoingConnection(
			PackageItemConnectionVO connection
		);

		int CountOutgoingConnections();

		PackageItemConnectionVO GetOutgoingConnection(
			int index
		);

		PackageItemVO GetOutgoingItem(
			PackageItemConnectionVO connection
		);
	}
}

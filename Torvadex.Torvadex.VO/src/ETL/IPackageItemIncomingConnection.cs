/*
 * Contract for a single incoming package link: a settable IncomingConnection and a read-only
 * IncomingItem.
 */
namespace Torvadex.Torvadex.VO.ETL {
	public interface IPackageItemIncomingConnection {

		PackageItemConnectionVO IncomingConnection { get; set; }
		PackageItemVO IncomingItem { get; }
	}
}

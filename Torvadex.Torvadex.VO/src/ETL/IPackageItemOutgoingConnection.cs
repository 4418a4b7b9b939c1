/*
 * Contract for a single outgoing package link: a settable OutgoingConnection and a read-only
 * OutgoingItem.
 */
namespace Torvadex.Torvadex.VO.ETL {
	public interface IPackageItemOutgoingConnection {

		PackageItemConnectionVO OutgoingConnection { get; set; }
		PackageItemVO OutgoingItem { get; }
	}
}

/*
 * A destination that turns off the base FlushOnFinished default of true.
 */
namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageItemDestinationMemoryVO : PackageItemDestinationVO
	{
		#region Constructors

		public PackageItemDestinationMemoryVO()
		{
			FlushOnFinished = false;
		}

		#endregion
	}
}

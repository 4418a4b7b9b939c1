/*
 * Declares a parameter collection type with no members.
 */
namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageItemParameterCollectionVO
	{
	}
}

/*
 * Describes one model class by code, name and description, and starts each instance with its own
 * empty Objects collection rather than null.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse
{
	public class ModelClassVO
	{
		#region Properties

		public int Code { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public ModelObjectCollectionVO Objects { get; set; }

		#endregion

		#region Constructors

		public ModelClassVO()
		{
			Objects = new ModelObjectCollectionVO();
		}

		#endregion
	}
}

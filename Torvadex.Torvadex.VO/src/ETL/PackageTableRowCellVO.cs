/*
 * Cells of any data type share the non-generic base so that one row can list them together. The
 * typed subclass fixes its value at construction.
 */
namespace Torvadex.Torvadex.VO.ETL
{
	public abstract class PackageTableRowCellVO
	{
	}
	public class PackageTableRowCellVO<T> : PackageTableRowCellVO
	{
		#region Fields

		private T _data;

		#endregion

		#region Properties

		public T Data
		{ 
			get { return _data; }
		}

		#endregion

		#region Constructors

		public PackageTableRowCellVO(T data)
		{
			_data = data;
		}

		#endregion
	}
}

/*
 * Holds the columns, rows, load state and culture of one job item's input or output table. Its
 * state only moves forward: Stopped to Loading on Start, and Loading to Loaded on Finish.
 * IsFinished is true only when the state is Loaded.
 */
using System.Globalization;

namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageTableVO
	{
		#region Fields

		private JobPackageItemVO _jobItem;
		private PackageTableStateType _state;
		private PackageTableColumnCollectionVO _columns = new PackageTableColumnCollectionVO();
		private PackageTableRowCollectionVO _rows;
		private string _culture = string.Empty;
		private CultureInfo _cultureInfo;

		#endregion

		#region Properties
		public PackageTableStateType State
		{
			get { return _state; }
		}

		public bool HasData
		{
			get { return _rows.Count > 0; }
		}

		public bool IsFinished
		{
			get { return State == PackageTableStateType.Loaded; }
		}

		public PackageTableColumnCollectionVO Columns
		{
			get { return _columns; }
			// Replacing the collection lets two tables share one column set by reference, as
			// MoveDataInternally does.
			set { _columns = value; }
		}

		public PackageTableRowCollectionVO Rows
		{
			get { return _rows; }
		}

		public string Culture
		{
			get { return _culture; }
			set { _culture = value; }
		}

		public CultureInfo CultureInfo
		{
			get
			{
				// Built once and cached, so changing Culture after the first read has no effect.
				// An empty Culture gives the invariant culture, and an unknown name makes the
				// CultureInfo constructor throw.
				if (_cultureInfo == null)
				{
					if (string.IsNullOrEmpty(Culture))
					{
						_cultureInfo = CultureInfo.InvariantCulture;
					}
					else
					{
						_cultureInfo = new CultureInfo(Culture);
					}
				}
				return _cultureInfo;
			}
		}

		#endregion

		#region Constructors

		public PackageTableVO(JobPackageItemVO jobItem)
		{
			_jobItem = jobItem;
			_rows = new PackageTableRowCollectionVO(this);
		}

		#endregion

		public void Start()
		{
			if (_state == PackageTableStateType.Stopped)
			{
				_state = PackageTableStateType.Loading;
			}
		}

		public void Finish()
		{
			if (_state == PackageTableStateType.Loading)
			{
				_state = PackageTableStateType.Loaded;
			}
		}
	}
}

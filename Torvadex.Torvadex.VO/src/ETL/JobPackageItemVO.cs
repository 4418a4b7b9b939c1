/*
 * Wraps one package item inside a job and gives it its own input and output tables, each pointing
 * back to this wrapper. HasAllData decides whether the item has its data: either its input is
 * already loaded, or every upstream item's output, looked up through the job's item collection, is
 * loaded. MoveDataInternally then moves rows from the input to the output.
 */
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.ETL
{
	public class JobPackageItemVO
	{
		#region Fields

		private JobPackageVO _job;
		private PackageItemVO _item;
		private PackageTableVO _input;
		private PackageTableVO _output;
		private bool _hasAllData;

		#endregion

		#region Properties

		public PackageItemVO Item
		{
			get { return _item; }
		}

		public PackageTableVO Input
		{
			get { return _input; }
		}

		public PackageTableVO Output
		{
			get { return _output; }
		}

		#endregion

		#region Constructor

		public JobPackageItemVO(JobPackageVO job, PackageItemVO item)
		{
			_job = job;
			_item = item;
			_input = new PackageTableVO(this);
			_output = new PackageTableVO(this);
		}

		#endregion

		public bool HasAllData()
		{
			// Only a true result is cached. A false result is recomputed on each call, so the
			// check can turn true once the upstream tables finish.
			if (!_hasAllData)
			{
				_hasAllData = HasAllDataInternal();
			}
			return _hasAllData;
		}

		internal bool HasAllDataInternal()
		{
			if (Input.State == PackageTableStateType.Loaded)
			{
				return true;
			}
			List<PackageItemVO> items = Item.GetConnectionIncomingItems();
			foreach (PackageItemVO itemp in items)
			{
				if (_job.Items.GetOutput(itemp).State != PackageTableStateType.Loaded)
				{
					return false;
				}
			}
			return true;
		}

		public void MoveDataInternally(int? count = null)
		{
			if (count == null)
			{
				count = Input.Rows.Count;
			}
			if (Output.Columns != Input.Columns)
			{
				Output.Columns = Input.Columns;
			}
			// Extract removes the rows from Input, so they are moved, not copied. With count null,
			// every row moves.
			Output.Rows.AddRange(Input.Rows.Extract(0, count));
		}
	}
}

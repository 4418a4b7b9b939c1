/*
 * Tracks the run state of a job built from a package and owns the job's item collection, which is
 * created with a reference back to this job.
 */
namespace Torvadex.Torvadex.VO.ETL
{
	public class JobPackageVO
	{
		#region Fields

		private JobPackageStateType _state;
		private PackageVO _package;
		private JobPackageItemCollectionVO _items;

		#endregion

		#region Properties

		public JobPackageStateType State
		{
			get { return _state; }
		}

		public JobPackageItemCollectionVO Items
		{
			get { return _items; }
		}

		#endregion

		#region Constructor

		public JobPackageVO(PackageVO package)
		{
			_package = package;
			_items = new JobPackageItemCollectionVO(this);
		}

		#endregion

		public void Start()
		{
			// The state only moves forward: Start acts only from Stopped and Finish only from
			// Running. Any other call leaves the state unchanged.
			if (State == JobPackageStateType.Stopped)
			{
				_state = JobPackageStateType.Running;
			}
		}

		public void Finish()
		{
			if (State == JobPackageStateType.Running)
			{
				_state = JobPackageStateType.Finished;
			}
		}
	}
}

using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.ETL
{
	/// <summary>
	/// The runtime items of a job, one per package item, created when first asked for.
	/// </summary>
	public class JobPackageItemCollectionVO
	{
		#region Fields

		private JobPackageVO _job;
		private List<JobPackageItemVO> _items = new List<JobPackageItemVO>();

		#endregion

		#region Constructor

		public JobPackageItemCollectionVO(JobPackageVO job)
		{
			_job = job;
		}

		#endregion

		/// <summary>
		/// The output table of the package item in this job.
		/// </summary>
		public PackageTableVO GetOutput(PackageItemVO item)
		{
			JobPackageItemVO jobItem = _items.Find(i => i.Item == item);
			if (jobItem == null)
			{
				jobItem = new JobPackageItemVO(_job, item);
				_items.Add(jobItem);
			}
			return jobItem.Output;
		}
	}
}

using System;
using System.Collections.Generic;
namespace Torvadex.Torvadex.VO.Administration
{
	/// <summary>
	/// TO's representing an Job object
	/// </summary>
	[Serializable]
	public class JobVO
	{
		private string jobId;
		private string name;
		private string description;
		private Nullable<int> code;

		/// <summary>
		/// Gets or sets the job id.
		/// </summary>
		public string JobId
		{
			get { return jobId; }
			set { jobId = value; }
		}

		/// <summary>
		/// Gets or sets the job name.
		/// </summary>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Gets or sets the job description.
		/// </summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		/// <summary>
		/// Gets or sets the job server id.
		///	Only jobs executed o server.
		/// </summary>
		public Nullable<int> Code { get { return code; } set { code = value; } }

		/// <summary>
		/// Stores job formula parameters.
		/// </summary>
		private List<int> parameters = new List<int>();

		/// <summary>
		/// Gets or sets the job parameters.
		/// Only jobs executed on server.
		/// </summary>
		public List<int> Parameters { get { return parameters; } set { parameters = value; } }

		/// <summary>
		/// Default constructor.
		/// </summary>
		public JobVO()
		{
			// Field initializer and constructor both create the list; Parameters is never null
			// unless the setter assigns null.
			this.parameters = new List<int>();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public JobVO(String jobId, String name, String description)
		{
			this.jobId = jobId;
			this.name = name;
			this.description = description;
			this.parameters = new List<int>();
		}
	}
}

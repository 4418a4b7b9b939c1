/*
 * Models a workflow process definition as an item container with descriptive fields, dates, email
 * codes, data table settings for responsibility, task identification and ownership transfer, and
 * read-only collections of parameters, emails, responsible parameters and subprocesses. It carries
 * no serialization attributes. GetSubprocess walks the item tree depth-first and gathers each
 * distinct subprocess referenced from an item, in the order first met.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessVO : WorkflowProcessItemContainerVO
	{
		// Control of properties fields
		private WorkflowProcessParameterCollectionVO _parameters = new WorkflowProcessParameterCollectionVO();
		private WorkflowProcessEmailCollectionVO _emails = new WorkflowProcessEmailCollectionVO();
		private WorkflowProcessDataTableResponsibleParameterCollectionVO _responsibleParameters = new WorkflowProcessDataTableResponsibleParameterCollectionVO();
		// Control of Subprocess fields
		private List<WorkflowProcessVO> _processes = new List<WorkflowProcessVO>();

		/// <summary>
		/// A process always reports the System item type.
		/// </summary>
		public override WorkflowProcessItemType ItemType { get { return WorkflowProcessItemType.System; } }
		public int GroupCode { get; set; }
		public int? WorkflowParentCode { get; set; }
		public WorkflowProcessType Type { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public int RoleErrorCode { get; set; }
		public bool IsValid { get; set; }
		public bool IsPublished { get; set; }
		public DateTime Created { get; set; }
		public DateTime? Valid { get; set; }
		public DateTime? Invalid { get; set; }
		public DateTime? Published { get; set; }
		public DateTime? PublishedInvalided { get; set; }
		public string ExpressionDaysDeadline { get; set; }
		public int? EmailStart { get; set; }
		public int? EmailStop { get; set; }
		public int? EmailPause { get; set; }
		public int? EmailResume { get; set; }
		public int? EmailEnd { get; set; }
		public int? EmailTaskStart { get; set; }
		public int? EmailTaskApprove { get; set; }
		public int? EmailTaskReject { get; set; }
		public int? EmailTaskDeadline { get; set; }
		public int? EmailTaskDeadlined { get; set; }
		public int? DataTableResponsible { get; set; }
		public string DataTableResponsibleColumnName { get; set; }
		public string DataTableResponsibleColumnValue { get; set; }
		public string DataTableResponsibleColumnSort { get; set; }
		public bool GenerateRoles { get; set; }
		public bool AllowNoteInheritance { get; set; }
		public bool AllowHistoryInheritance { get; set; }
		public bool RejectTaskNoteRequired { get; set; }
		public int? DataTableTaskIdentifier { get; set; }
		public string DataTableTaskIdentifierColumnName { get; set; }
		public string CalendarSummary { get; set; }
		public string CalendarDescription { get; set; }
		public int? DataTableTransferOwnership { get; set; }
		public string DataTableTransferOwnershipFromColumnName { get; set; }
		public string DataTableTransferOwnershipToColumnName { get; set; }

		// Control of properties and subprocess fields bags
		public WorkflowProcessParameterCollectionVO Parameters { get { return (_parameters); } }
		/// <summary>
		/// These collection properties have no setters: callers change the contents of the
		/// instances created by the field initializers and cannot replace them.
		/// </summary>
		public WorkflowProcessEmailCollectionVO Emails { get { return (_emails); } }
		public WorkflowProcessDataTableResponsibleParameterCollectionVO DataTableResponsibleParameters { get { return (_responsibleParameters); } }
		public List<WorkflowProcessVO> Processes { get { return (_processes); } }

		#region Constructor
		/// <summary>
		/// String properties start empty instead of null; the collections already exist from their
		/// initializers.
		/// </summary>
		public WorkflowProcessVO()
		{
			this.Name = string.Empty;
			this.Description = string.Empty;
			this.DataTableResponsibleColumnName = string.Empty;
			this.DataTableResponsibleColumnValue = string.Empty;
			this.DataTableResponsibleColumnSort = string.Empty;
			this.GenerateRoles = false;
			this.DataTableTaskIdentifierColumnName = string.Empty;
			this.CalendarSummary = string.Empty;
			this.CalendarDescription = string.Empty;
		}
		#endregion

		#region Bussines Methods
		/// <summary>
		/// Retrieves a list of subprocess that belongs to the process definition.
		/// </summary>
		public List<WorkflowProcessVO> GetSubprocess()
		{
			// Starts from this process's own top-level Items and returns a flat list with no
			// repeats.
			List<WorkflowProcessVO> subprocess = new List<WorkflowProcessVO>();
			this.InsertSubprocess(subprocess, this.Items);
			return subprocess;
		}

		/// <summary>
		/// Only processes of type Process report version control.
		/// </summary>
		public bool HasVersionControl
		{
			get { return this.Type == WorkflowProcessType.Process; }
		}

		/// <summary>
		/// Recursion follows only the Items of container items; the referenced Subprocess objects
		/// are collected here but their own definitions are not searched.
		/// </summary>
		private void InsertSubprocess(List<WorkflowProcessVO> subprocess, WorkflowProcessItemCollectionVO items)
		{
			foreach (WorkflowProcessItemVO item in items)
			{
				if (item is WorkflowProcessItemSubprocessVO)
				{
					WorkflowProcessItemSubprocessVO itemSubprocess = (WorkflowProcessItemSubprocessVO)item;

					// Checks for auto-reference of the subprocess (loop)
					if (itemSubprocess.Subprocess == this)
						continue;

					// Checks if the subprocess was already added (avoid use before define)
					if (subprocess.Contains(itemSubprocess.Subprocess))
						continue;

					// With items A referencing X, and a container B holding C referencing X and D
					// referencing Y, the list becomes [X, Y]; a reference to this process itself
					// is skipped.
					subprocess.Add(itemSubprocess.Subprocess);
				}

				// This is not an else, so an item that is both a subprocess item and a container
				// is recorded and then searched as well.
				if (item is WorkflowProcessItemContainerVO)
				{
					WorkflowProcessItemContainerVO itemContainer = (WorkflowProcessItemContainerVO)item;
					this.InsertSubprocess(subprocess, itemContainer.Items);
				}
			}
		}
		#endregion
	}
}

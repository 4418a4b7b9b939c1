/*
 * Describes a workflow process starter: its type, parent and process codes, role, data table and
 * which insert, update or delete triggers apply, with its parameter collection and child starters.
 * The constructor gives both collections empty non-null instances, and Clone copies every
 * property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.BPM
{
	[ Serializable()]
	[ DataContract()]
	public class WorkflowProcessStarterVO : ICloneable
	{
		[ DataMember()] public int Code { get; set; }
		[ DataMember()] public WorkflowProcessStarterType Type { get; set; }
		[ DataMember()] public int ParentCode { get; set; }
		[ DataMember()] public int ProcessCode { get; set; }
		[ DataMember()] public string Name { get; set; }
		[ DataMember()] public string Description { get; set; }
		[ DataMember()] public int RoleCode { get; set; }
		[ DataMember()] public int DataTableCode { get; set; }
		[ DataMember()] public WorkflowProcessStarterParameterCollectionVO Parameters { get; set; }
		[ DataMember()] public List<WorkflowProcessStarterVO> Starters { get; set; }
		[ DataMember()] public bool CanRunFromServices { get; set; }
		[ DataMember()] public bool DataTableTriggerInsert { get; set; }
		[ DataMember()] public bool DataTableTriggerUpdate { get; set; }
		[ DataMember()] public bool DataTableTriggerDelete { get; set; }
		[ DataMember()] public bool StartOnlyOneInstance { get; set; }

		/// <summary>
		/// Name and Description start empty rather than null; the two false assignments only
		/// restate the default.
		/// </summary>
		public WorkflowProcessStarterVO()
		{
			this.Name = string.Empty;
			this.CanRunFromServices = false;
			this.Description = string.Empty;
			this.Parameters = new WorkflowProcessStarterParameterCollectionVO();
			this.Starters = new List<WorkflowProcessStarterVO>();
			this.StartOnlyOneInstance = false;
		}

		#region ICloneable Members

		public object Clone()
		{
			WorkflowProcessStarterVO starter = new WorkflowProcessStarterVO();

			starter.Code = this.Code;
			starter.Type = this.Type;
			starter.ParentCode = this.ParentCode;
			starter.ProcessCode = this.ProcessCode;
			starter.Name = this.Name;
			starter.Description = this.Description;
			starter.RoleCode = this.RoleCode;
			starter.DataTableCode = this.DataTableCode;
			starter.CanRunFromServices = this.CanRunFromServices;
			starter.DataTableTriggerInsert = this.DataTableTriggerInsert;
			starter.DataTableTriggerUpdate = this.DataTableTriggerUpdate;
			starter.DataTableTriggerDelete = this.DataTableTriggerDelete;
			// Parameters are copied through the collection's Clone, which rebuilds each entry, so
			// edits to the clone's parameters leave this starter untouched.
			starter.Parameters = (WorkflowProcessStarterParameterCollectionVO)this.Parameters.Clone();
			// The clone gets a new list of child starters, but the same child objects are added to
			// it, so the lists are separate while their elements are shared.
			starter.Starters = new List<WorkflowProcessStarterVO>();
			foreach (WorkflowProcessStarterVO innerStarter in this.Starters)
				starter.Starters.Add(innerStarter);
			starter.StartOnlyOneInstance = this.StartOnlyOneInstance;

			return starter;
		}
		#endregion
	}
}

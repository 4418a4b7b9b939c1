/*
 * Serializable pair linking a workflow role code to a group code; the parameterless constructor
 * leaves both at zero.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.BPM
{
	[ Serializable()]
	[ DataContract()]
	public class WorkflowRoleGroupVO
	{
		[ DataMember()] public int RoleCode { get; set; }
		[ DataMember()] public int GroupCode { get; set; }

		public WorkflowRoleGroupVO()
		{
		}
		public WorkflowRoleGroupVO(int roleCode, int groupCode)
		{
			this.RoleCode = roleCode;
			this.GroupCode = groupCode;
		}
	}
}

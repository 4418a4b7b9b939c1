/*
 * Serializable pair linking a workflow role code to a user code; the parameterless constructor
 * leaves UserCode null.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.BPM
{
	[ Serializable()]
	[ DataContract()]
	public class WorkflowRoleUserVO
	{
		[ DataMember()] public int RoleCode { get; set; }
		[ DataMember()] public string UserCode { get; set; }

		public WorkflowRoleUserVO()
		{
		}
		public WorkflowRoleUserVO(int roleCode, string userCode)
		{
			this.RoleCode = roleCode;
			this.UserCode = userCode;
		}
	}
}

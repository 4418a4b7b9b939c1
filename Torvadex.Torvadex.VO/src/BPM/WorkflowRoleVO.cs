/*
 * Plain workflow role record with a code, name and description, without serialization attributes.
 */
namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowRoleVO
	{
		public int Code { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }

		#region Constructor
		public WorkflowRoleVO()
		{
		}
		#endregion
	}
}

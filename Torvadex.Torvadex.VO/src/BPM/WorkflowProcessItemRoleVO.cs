/*
 * A role lane, stacked by the collection, whose RoleCode passes to the items inside it.
 */
namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemRoleVO : WorkflowProcessItemVO
	{
        public override WorkflowProcessItemType ItemType 
        {
            get { return WorkflowProcessItemType.System; }
        }
	}
}

/*
 * The start marker, of which a collection holds at most one, with a single outgoing connection;
 * OutgoingItem follows it to its destination, or is null while unconnected.
 */
namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemStartVO : WorkflowProcessItemVO, IWorkflowProcessItemOutgoingConnection
	{
        public override WorkflowProcessItemType ItemType
        {
            get { return WorkflowProcessItemType.System; }
        }

		public WorkflowProcessItemConnectionVO OutgoingConnection { get; set; }
		public WorkflowProcessItemVO OutgoingItem
		{
			get
			{
				if (OutgoingConnection == null)
					return null;
				return OutgoingConnection.ItemDestination;
			}
		}
	}
}

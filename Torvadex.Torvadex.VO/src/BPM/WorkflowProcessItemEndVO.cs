/*
 * The end marker, of which a collection holds at most one, with a single incoming connection;
 * IncomingItem follows it back to its source, or is null while unconnected.
 */
namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemEndVO : WorkflowProcessItemVO, IWorkflowProcessItemIncomingConnection
	{
        public override WorkflowProcessItemType ItemType 
        {
            get { return WorkflowProcessItemType.System; }
        }

		public WorkflowProcessItemConnectionVO IncomingConnection { get; set; }
		public WorkflowProcessItemVO IncomingItem
		{
			get
			{
				if (IncomingConnection == null)
					return null;
				return IncomingConnection.ItemSource;
			}
		}
	}
}

/*
 * A container step with one incoming and one outgoing connection that holds the process it calls
 * as the first entry of its own Items.
 */
namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemSubprocessVO : WorkflowProcessItemContainerVO, IWorkflowProcessItemIncomingConnection, IWorkflowProcessItemOutgoingConnection
	{
        public override WorkflowProcessItemType ItemType 
        {
            get { return WorkflowProcessItemType.System; }
        }

		public WorkflowProcessVO Subprocess
		{
			get
			{
				// Null when Items is empty or when its first entry is not a WorkflowProcessVO.
				if (Items.Count == 0)
					return null;
				return Items[0] as WorkflowProcessVO;
			}
			set
			{
				// Setting a value clears every existing entry first, unlinking each one from this
				// collection, so the new process ends up at index 0; null just empties Items.
				Items.Clear();
				if (value != null)
					Items.Add(value);
			}
		}

		public string Name { get; set; }
		public int SubprocessCode { get; set; }
		public WorkflowProcessParameterMappingCollectionVO ParametersMappings { get; set; }

		public WorkflowProcessItemSubprocessVO()
		{
			Name = string.Empty;
			ParametersMappings = new WorkflowProcessParameterMappingCollectionVO();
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

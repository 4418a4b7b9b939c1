/*
 * A container step with one incoming and one outgoing connection; its nested Items get a start and
 * an end when it is made through the collection's CreateItemSequence.
 */
namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemSequenceVO : WorkflowProcessItemContainerVO, IWorkflowProcessItemIncomingConnection, IWorkflowProcessItemOutgoingConnection
	{
        public override WorkflowProcessItemType ItemType 
        {
            get { return WorkflowProcessItemType.System; }
        }

		#region IWorkflowProcessItemSequence Members

		public string Name { get; set; }
		public bool Transaction { get; set; }
		public bool Expanded { get; set; }
		public int WidthExpanded { get; set; }
		public int HeightExpanded { get; set; }

		public WorkflowProcessItemSequenceVO()
		{
			// Name starts empty, Transaction and Expanded start false, and the expanded size is
			// 100 by 100, kept in its own properties apart from the item's Width and Height.
			Name = string.Empty;
			Transaction = false;
			Expanded = false;
			WidthExpanded = 100;
			HeightExpanded = 100;
		}

		#endregion

		#region IWorkflowProcessItemIncomingConnection Members

		public WorkflowProcessItemConnectionVO IncomingConnection { get; set; }
		public WorkflowProcessItemVO IncomingItem
		{
			get
			{
				// IncomingItem and OutgoingItem give null while their connection is unset.
				if (IncomingConnection == null)
					return null;
				return IncomingConnection.ItemSource;
			}
		}

		#endregion

		#region IWorkflowProcessItemOutgoingConnection Members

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

		#endregion
	}
}

/*
 * A decision step with one incoming connection and two outgoing ones, true and false, plus a Name
 * and an Expression that start empty rather than null. Each of the three item getters follows its
 * connection to the item at the other end and gives null while that connection is unset.
 */
namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemConditionalVO : WorkflowProcessItemVO, IWorkflowProcessItemIncomingConnection, IWorkflowProcessItemOutgoingConditionalConnections
	{
        public override WorkflowProcessItemType ItemType 
        {
            get { return WorkflowProcessItemType.System; }
        }

		#region IWorkflowProcessItemConditional Members

		public string Name { get; set; }
		public string Expression { get; set; }

		public WorkflowProcessItemConditionalVO()
		{
			Name = string.Empty;
			Expression = string.Empty;
		}

		#endregion

		#region IWorkflowProcessItemIncomingConnection Members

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

		#endregion

		#region IWorkflowProcessItemOutgoingTrueConnection Members

		public WorkflowProcessItemConnectionVO OutgoingTrueConnection { get; set; }
		public WorkflowProcessItemVO OutgoingTrueItem
		{
			get
			{
				if (OutgoingTrueConnection == null)
					return null;
				return OutgoingTrueConnection.ItemDestination;
			}
		}

		#endregion

		#region IWorkflowProcessItemConditional Members

		public WorkflowProcessItemConnectionVO OutgoingFalseConnection { get; set; }
		public WorkflowProcessItemVO OutgoingFalseItem
		{
			get
			{
				if (OutgoingFalseConnection == null)
					return null;
				return OutgoingFalseConnection.ItemDestination;
			}
		}

		#endregion

		#region IWorkflowProcessItemConditionalCodeConnections Members

		/// <summary>
		/// The true and false connection codes are plain integers kept apart from the connection
		/// objects; nothing in this class ties one to the other.
		/// </summary>
		public int OutgoingTrueConnectionCode
		{
			get;
			set;
		}

		public int OutgoingFalseConnectionCode
		{
			get;
			set;
		}

		#endregion
	}
}

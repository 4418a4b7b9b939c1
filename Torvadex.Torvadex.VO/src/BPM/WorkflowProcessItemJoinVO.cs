/*
 * A merge step that takes many incoming connections and gives one outgoing one; OutgoingItem
 * follows that connection to its destination, or is null while it is unset.
 */
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemJoinVO : WorkflowProcessItemVO, IWorkflowProcessItemIncomingConnections, IWorkflowProcessItemOutgoingConnection
	{
        public override WorkflowProcessItemType ItemType 
        {
            get { return WorkflowProcessItemType.System; }
        }

		private List<WorkflowProcessItemConnectionVO> _incommingConnections = new List<WorkflowProcessItemConnectionVO>();

		public bool AddIncomingConnection(WorkflowProcessItemConnectionVO connection)
		{
			// Returns false without adding when the connection is already in the list, so the list
			// holds no duplicates and a caller can tell a repeat from a new link.
			if (_incommingConnections.Contains(connection))
				return false;
			_incommingConnections.Add(connection);
			return true;
		}

		public bool RemoveIncomingConnection(WorkflowProcessItemConnectionVO connection)
		{
			// Returns false when the connection was not attached here.
			if (!_incommingConnections.Contains(connection))
				return false;
			_incommingConnections.Remove(connection);
			return true;
		}

		public int CountIncomingConnections()
		{
			return _incommingConnections.Count;
		}

		public WorkflowProcessItemConnectionVO GetIncomingConnection(int index)
		{
			// Out-of-range indexes give null rather than throwing.
			if (0 <= index && index < CountIncomingConnections())
				return _incommingConnections[index];
			return null;
		}

		public WorkflowProcessItemVO GetIncomingItem(WorkflowProcessItemConnectionVO connection)
		{
			// Gives the source only for a connection attached here; any other connection gives
			// null.
			if (!_incommingConnections.Contains(connection))
				return null;
			return connection.ItemSource;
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

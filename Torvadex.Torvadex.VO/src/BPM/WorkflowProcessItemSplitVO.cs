/*
 * A branching step with one incoming connection and any number of outgoing ones, carrying a Name
 * and expressions.
 */
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemSplitVO : WorkflowProcessItemVO, IWorkflowProcessItemIncomingConnection, IWorkflowProcessItemOutgoingConnections
	{
        public override WorkflowProcessItemType ItemType 
        {
            get { return WorkflowProcessItemType.System; }
        }

		#region IWorkflowProcessItemConditional Members

		public string Name { get; set; }
		public string Expression { get; set; }
        public string ExpressionPreExecution { get; set; }
        public string ExpressionPosExecution { get; set; }

		/// <summary>
		/// Only Name and Expression get empty defaults here; ExpressionPreExecution and
		/// ExpressionPosExecution stay null until they are set.
		/// </summary>
		public WorkflowProcessItemSplitVO()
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
				// IncomingItem is null while no incoming connection is set.
				if (IncomingConnection == null)
					return null;
				return IncomingConnection.ItemSource;
			}
		}

		#endregion
		
		#region IWorkflowProcessItemOutgoingConnections Members

		/// <summary>
		/// Outgoing connections are kept in the order they were added.
		/// </summary>
		private List<WorkflowProcessItemConnectionVO> _outgoingConnections = new List<WorkflowProcessItemConnectionVO>();

		public bool AddOutgoingConnection(WorkflowProcessItemConnectionVO connection)
		{
			// Returns false without adding when the connection is already present, so the list
			// holds no duplicates and a caller can tell a new link from an existing one.
			if (_outgoingConnections.Contains(connection))
				return false;
			_outgoingConnections.Add(connection);
			return true;
		}

		public bool RemoveOutgoingConnection(WorkflowProcessItemConnectionVO connection)
		{
			// Returns false when the connection was not attached here.
			if (!_outgoingConnections.Contains(connection))
				return false;
			_outgoingConnections.Remove(connection);
			return true;
		}

		public int CountOutgoingConnections()
		{
			return _outgoingConnections.Count;
		}

		public WorkflowProcessItemConnectionVO GetOutgoingConnection(int index)
		{
			// An index outside 0 to count minus one gives null.
			if (0 <= index && index < CountOutgoingConnections())
				return _outgoingConnections[index];
			return null;
		}

		public WorkflowProcessItemVO GetOutgoingItem(WorkflowProcessItemConnectionVO connection)
		{
			// Only an attached connection yields its destination; any other connection gives null.
			if (!_outgoingConnections.Contains(connection))
				return null;
			return connection.ItemDestination;
		}

		#endregion
	}
}

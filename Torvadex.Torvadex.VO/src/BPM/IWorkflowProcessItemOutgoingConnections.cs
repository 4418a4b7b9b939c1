/*
 * Outgoing counterpart of the incoming connection list. Add and Remove return bool results,
 * connections are read by a count plus an int index, and GetOutgoingItem resolves each
 * connection's item.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public interface IWorkflowProcessItemOutgoingConnections {

		bool AddOutgoingConnection(
			WorkflowProcessItemConnectionVO connection 
		);

		bool RemoveOutgoingConnection(
			WorkflowProcessItemConnectionVO connection 
		);

		int CountOutgoingConnections();

		WorkflowProcessItemConnectionVO GetOutgoingConnection(
			int index
		);

		WorkflowProcessItemVO GetOutgoingItem(
			WorkflowProcessItemConnectionVO connection
		);
	}
}

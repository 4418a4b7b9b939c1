/*
 * Contract for an item that holds many incoming connections. Add and Remove report their outcome
 * as a bool, connections are read by an int index alongside a count, and GetIncomingItem resolves
 * the item for each connection.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public interface IWorkflowProcessItemIncomingConnections {

        bool AddIncomingConnection(
			WorkflowProcessItemConnectionVO connection 
		);

		bool RemoveIncomingConnection(
			WorkflowProcessItemConnectionVO connection 
		);

		int CountIncomingConnections();

		WorkflowProcessItemConnectionVO GetIncomingConnection(
			int index
		);

		WorkflowProcessItemVO GetIncomingItem(
			WorkflowProcessItemConnectionVO connection
		);
	}
}

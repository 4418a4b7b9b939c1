/*
 * Contract for a single outgoing link: a settable OutgoingConnection together with a read-only
 * OutgoingItem.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public interface IWorkflowProcessItemOutgoingConnection {

		WorkflowProcessItemConnectionVO OutgoingConnection { get; set; }
		WorkflowProcessItemVO OutgoingItem { get; }
	}
}

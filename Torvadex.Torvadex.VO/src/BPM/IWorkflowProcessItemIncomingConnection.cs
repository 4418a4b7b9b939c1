/*
 * Contract for a single incoming link: a settable IncomingConnection together with a read-only
 * IncomingItem.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public interface IWorkflowProcessItemIncomingConnection {

		WorkflowProcessItemConnectionVO IncomingConnection { get; set; }
		WorkflowProcessItemVO IncomingItem { get; }
	}
}

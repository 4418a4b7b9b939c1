/*
 * Internal contract for the true and false outgoing branches. Each branch has a settable
 * connection, a read-only item and a settable int code.
 */
namespace Torvadex.Torvadex.VO.BPM {
	internal interface IWorkflowProcessItemOutgoingConditionalConnections {

		WorkflowProcessItemConnectionVO OutgoingTrueConnection { get; set; }
		WorkflowProcessItemVO OutgoingTrueItem { get; }

		WorkflowProcessItemConnectionVO OutgoingFalseConnection { get; set; }
		WorkflowProcessItemVO OutgoingFalseItem { get; }

		int OutgoingTrueConnectionCode { get; set; }
		int OutgoingFalseConnectionCode { get; set; }
	}
}

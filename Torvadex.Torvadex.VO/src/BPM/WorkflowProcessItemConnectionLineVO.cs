/*
 * One straight segment, (X0, Y0) to (X1, Y1), of a connection's drawn path.
 */
namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemConnectionLineVO
	{
		public int Code { get; set; }
		public int X0 { get; set; }
		public int Y0 { get; set; }
		public int X1 { get; set; }
		public int Y1 { get; set; }
	}
}

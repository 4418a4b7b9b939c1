/*
 * A connection is itself a diagram item, typed Connection, that joins ItemSource to
 * ItemDestination and carries a label position and the line segments of its path.
 */
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemConnectionVO : WorkflowProcessItemVO
	{
        public override WorkflowProcessItemType ItemType
        {
            get { return WorkflowProcessItemType.Connection; }
        }

		public WorkflowProcessItemVO ItemSource { get; set; }
		public WorkflowProcessItemVO ItemDestination { get; set; }
		public string LabelName { get; set; }
		public int LabelX { get; set; }
		public int LabelY { get; set; }

		/// <summary>
		/// Lines starts as an empty list; the setter swaps in the caller's list by reference.
		/// </summary>
		public List<WorkflowProcessItemConnectionLineVO> Lines
		{
			get { return _lines; }
			set { _lines = value; }
		}

		private List<WorkflowProcessItemConnectionLineVO> _lines = new List<WorkflowProcessItemConnectionLineVO>();
	}
}

using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    /// <summary>
    /// A node of a worksheet list: the text shown (Label), the value kept (Value) and its children.
    /// </summary>
    public class WorksheetNodeVO
    {
        public string Label { get; set; }

        public string Value { get; set; }

        public List<WorksheetNodeVO> Nodes { get; } = new List<WorksheetNodeVO>();

        /// <summary>
        /// Depth-first search below this node for the first node with that value, or null.
        /// </summary>
        public WorksheetNodeVO GetNodeByValue(string value)
        {
            return Find(node => node.Value == value);
        }

        /// <summary>
        /// Same search as GetNodeByValue, on Label.
        /// </summary>
        public WorksheetNodeVO GetNodeByLabel(string label)
        {
            return Find(node => node.Label == label);
        }

        private WorksheetNodeVO Find(Predicate<WorksheetNodeVO> match)
        {
            foreach (WorksheetNodeVO node in Nodes)
            {
                WorksheetNodeVO found = match(node) ? node : node.Find(match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Same label, value and children, in order.
        /// </summary>
        public bool Equals(WorksheetNodeVO other)
        {
            if (other == null || Label != other.Label || Value != other.Value || Nodes.Count != other.Nodes.Count)
            {
                return false;
            }
            for (int i = 0; i < Nodes.Count; i++)
            {
                if (!Nodes[i].Equals(other.Nodes[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}

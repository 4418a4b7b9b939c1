/*
 * Holds a task's actions in order and turns them to and from one string. Serialize joins each
 * action's own text form with a collection delimiter, and Deserialize splits on that same
 * delimiter and rebuilds the list, replacing whatever was held. Each action's form uses a
 * different delimiter, so the collection split and the action split do not cut into each other's
 * delimiters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessItemTaskActionCollectionVO : IEnumerable<WorkflowProcessItemTaskActionVO>
    {
        private const string DELIMITER_ACTIONS = "%#|#%";
        /// <summary>
        /// Holds the same literal text as DELIMITER_ACTIONS, with every character escaped so that
        /// Regex.Split reads the bar as text rather than as alternation.
        /// </summary>
        private const string ER_DELIMITER_ACTIONS = @"\%\#\|\#\%";

        private List<WorkflowProcessItemTaskActionVO> _actions = new List<WorkflowProcessItemTaskActionVO>();

        public int Count { get { return _actions.Count; } }

        public WorkflowProcessItemTaskActionVO this[int index]
        {
            get
            {
                if (index < 0 || _actions.Count <= index)
                    return null;
                return _actions[index];
            }
        }

        #region IEnumerable<WorkflowProcessItemTaskActionVO> Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<WorkflowProcessItemTaskActionVO> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        #endregion

        public WorkflowProcessItemTaskActionVO Create()
        {
            WorkflowProcessItemTaskActionVO action = new WorkflowProcessItemTaskActionVO();
            _actions.Add(action);
            return action;
        }

        public void Add(WorkflowProcessItemTaskActionVO action)
        {
            // Appends the action as given, with no null or duplicate check, just as Create does.
            _actions.Add(action);
        }

        public void Clear()
        {
            _actions.Clear();
        }

        public string Serialize()
        {
            return SerializeActions(_actions);
        }

        public static string SerializeActions(List<WorkflowProcessItemTaskActionVO> actions)
        {
            StringBuilder act = new StringBuilder();
            foreach (WorkflowProcessItemTaskActionVO action in actions)
            {
                // The delimiter goes only between actions. Example: two actions give
                // "first%#|#%second", where each part is that action's own serialized form.
                if (0 < act.Length)
                    act.Append(DELIMITER_ACTIONS);
                act.Append(WorkflowProcessItemTaskActionVO.Serialize(action));
            }
            if (0 < act.Length)
                return act.ToString();
            // An empty list becomes a single space, which DeserializeActions trims to empty and
            // reads back as an empty list.
            return " ";
        }

        public void Deserialize(string data)
        {
            // Replaces the held list rather than appending to it.
            _actions = DeserializeActions(data);
        }

        public static List<WorkflowProcessItemTaskActionVO> DeserializeActions(string data)
        {
            List<WorkflowProcessItemTaskActionVO> actions = new List<WorkflowProcessItemTaskActionVO>();
            if (string.IsNullOrEmpty(data.Trim()))
                return actions;
            String[] parts = Regex.Split(data, ER_DELIMITER_ACTIONS);
            foreach (String part in parts)
                actions.Add(WorkflowProcessItemTaskActionVO.Deserialize(part));
            return actions;
        }
    }
}

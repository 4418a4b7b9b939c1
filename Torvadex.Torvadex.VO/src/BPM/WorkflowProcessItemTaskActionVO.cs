/*
 * One task action, made of a text and an action type that defaults to Approve; it is marked for
 * data-contract serialization and also has its own delimited string form.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;

namespace Torvadex.Torvadex.VO.BPM
{
    [DataContract]
    [Serializable]
    public class WorkflowProcessItemTaskActionVO
    {
        private const string DELIMITER_ACTION_PROPERTY = "%%@|@%%";
        private const string ER_DELIMITER_ACTION_PROPERTY = @"\%\%\@\|\@\%\%";

        [DataMember]
        public string Text { get; set; }
        [DataMember]
        public WorkflowActionType Action { get; set; }

        public WorkflowProcessItemTaskActionVO()
        {
            Action = WorkflowActionType.Approve;
        }

        public static string Serialize(WorkflowProcessItemTaskActionVO action)
        {
            StringBuilder act = new StringBuilder();
            // A null Text appends nothing and so comes back as an empty string. The trailing
            // delimiter leaves an empty third part after splitting, which Deserialize ignores.
            // Example: the text "Go" gives "Go", the delimiter, the type's integer, then the
            // delimiter again.
            act.Append(action.Text);
            act.Append(DELIMITER_ACTION_PROPERTY);
            act.Append(((int)action.Action).ToString());
            act.Append(DELIMITER_ACTION_PROPERTY);
            return act.ToString();
        }

        public static WorkflowProcessItemTaskActionVO Deserialize(string data)
        {
            WorkflowProcessItemTaskActionVO action = new WorkflowProcessItemTaskActionVO();
            String[] parts = Regex.Split(data, ER_DELIMITER_ACTION_PROPERTY);
            action.Text = parts[0];
            action.Action = (WorkflowActionType)int.Parse(parts[1]);
            return action;
        }
    }
}

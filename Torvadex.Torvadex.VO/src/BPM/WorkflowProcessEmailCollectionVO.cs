/*
 * Keeps a list of process e-mail records, with lookup by code or by name, and converts the whole
 * list to and from one flat string. Each e-mail's own "%@|@%"-delimited text is joined with
 * "%#|#%", and parsing splits on that separator and replaces the list outright.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;

    public class WorkflowProcessEmailCollectionVO : IEnumerable<WorkflowProcessEmailVO>, IEnumerable
    {
        private List<WorkflowProcessEmailVO> _emails = new List<WorkflowProcessEmailVO>();
        private const string DELIMITER = "%#|#%";
        private const string ER_DELIMITER = @"\%\#\|\#\%";

        /// <summary>
        /// Appends a new empty e-mail and returns it, so the caller fills it in place.
        /// </summary>
        public WorkflowProcessEmailVO Create()
        {
            WorkflowProcessEmailVO item = new WorkflowProcessEmailVO();
            this._emails.Add(item);
            return item;
        }

        /// <summary>
        /// Returns the first e-mail with this code, or null; with duplicate codes the earlier one
        /// wins.
        /// </summary>
        public WorkflowProcessEmailVO GetEmail(int emailCode) => 
            this._emails.Find(p => (p.Code == emailCode));

        /// <summary>
        /// The name comparison is ordinal and case-sensitive, and a null name matches an e-mail
        /// whose Name is null.
        /// </summary>
        public WorkflowProcessEmailVO GetEmail(string emailName) => 
            this._emails.Find(p => (p.Name == emailName));

        /// <summary>
        /// Enumerates by index through the indexer, re-reading Count each step.
        /// </summary>
        public IEnumerator<WorkflowProcessEmailVO> GetEnumerator()
        {
            int i;
            for (i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => 
            this.GetEnumerator();

        public void Add(WorkflowProcessEmailVO email)
        {
            this._emails.Add(email);
        }

        /// <summary>
        /// Example: two e-mails give "&lt;first&gt;%#|#%&lt;second&gt;"; an empty list gives a
        /// single space, which the parser trims back to an empty list.
        /// </summary>
        public static string SerializeEmails(List<WorkflowProcessEmailVO> emails)
        {
            StringBuilder serializeEmails = new StringBuilder();
            foreach (WorkflowProcessEmailVO email in emails)
            {
                if (serializeEmails.Length > 0)
                {
                    serializeEmails.Append("%#|#%");
                }
                serializeEmails.Append(WorkflowProcessEmailVO.Serialize(email));
            }
            if (serializeEmails.Length <= 0)
            {
                return " ";
            }
            return serializeEmails.ToString();
        }

        public static List<WorkflowProcessEmailVO> DeserializeParameters(string data)
        {
            List<WorkflowProcessEmailVO> list = new List<WorkflowProcessEmailVO>();
            // A whitespace-only input returns an empty list; null throws on Trim.
            if (string.IsNullOrEmpty(data.Trim()))
            {
                return list;
            }
            // Any text field containing "%#|#%" would split one e-mail into two malformed pieces
            // here.
            string[] strArray = Regex.Split(data, @"\%\#\|\#\%");
            for (int i = 0; i < strArray.Length; i++)
            {
                list.Add(WorkflowProcessEmailVO.Deserialize(strArray[i]));
            }
            return list;
        }

        /// <summary>
        /// Replaces the whole list, dropping any e-mails held before.
        /// </summary>
        public void Deserialize(string data)
        {
            this._emails = DeserializeParameters(data);
        }

        public string Serialize() => 
            SerializeEmails(this._emails);

        public int Count =>
            this._emails.Count;

        /// <summary>
        /// An out-of-range index returns null instead of throwing.
        /// </summary>
        public WorkflowProcessEmailVO this[int index]
        {
            get
            {
                if ((index >= 0) && (index < this._emails.Count))
                {
                    return this._emails[index];
                }
                return null;
            }
        }
    }
}

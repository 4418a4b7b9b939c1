/*
 * Keeps a list of responsible-parameter records and converts the whole list to and from one flat
 * string. Serialize joins each record's own "%@|@%"-delimited text with "%#|#%". Deserialize
 * splits on the same sequence and replaces the list outright. Because of this, no field of any
 * record may contain "%#|#%"; otherwise a record would be cut in two when read back.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;

    public class WorkflowProcessDataTableResponsibleParameterCollectionVO : IEnumerable<WorkflowProcessDataTableResponsibleParameterVO>, IEnumerable
    {
        /// <summary>
        /// Deserialize replaces this list rather than clearing it, and the enumerator and indexer
        /// read whatever list is current.
        /// </summary>
        private List<WorkflowProcessDataTableResponsibleParameterVO> _responsibleParameters = new List<WorkflowProcessDataTableResponsibleParameterVO>();
        private const string DELIMITER = "%#|#%";
        /// <summary>
        /// The regex-escaped form of DELIMITER; the serializer and parser below repeat both strings
        /// inline, so all copies must stay equal.
        /// </summary>
        private const string ER_DELIMITER = @"\%\#\|\#\%";

        /// <summary>
        /// Appends an empty record and returns it, so the caller fills it in place while it already
        /// sits in the list.
        /// </summary>
        public WorkflowProcessDataTableResponsibleParameterVO Create()
        {
            WorkflowProcessDataTableResponsibleParameterVO item = new WorkflowProcessDataTableResponsibleParameterVO();
            this._responsibleParameters.Add(item);
            return item;
        }

        /// <summary>
        /// Returns the first record matching all three keys, or null if none does; the column name
        /// is compared with string ==, which is ordinal and case-sensitive.
        /// </summary>
        public WorkflowProcessDataTableResponsibleParameterVO GetDataTableResponsibleParameter(int processCode, int parameterCode, string dataTableResponsibleColumnName) => 
            this._responsibleParameters.Find(p => ((p.ProcessCode == processCode) && ((p.ParameterCode == parameterCode) && (p.DataTableResponsibleColumnName == dataTableResponsibleColumnName))));

        /// <summary>
        /// Walks by index through the bounds-checked indexer, reading Count on every step, so
        /// changing the list during enumeration does not throw the way List's own enumerator would.
        /// </summary>
        public IEnumerator<WorkflowProcessDataTableResponsibleParameterVO> GetEnumerator()
        {
            int i;
            for (i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => 
            this.GetEnumerator();

        public void Add(WorkflowProcessDataTableResponsibleParameterVO parameter)
        {
            this._responsibleParameters.Add(parameter);
        }

        /// <summary>
        /// Clears first, so a null argument leaves the collection empty when foreach then throws.
        /// </summary>
        public void Replace(List<WorkflowProcessDataTableResponsibleParameterVO> parameters)
        {
            this._responsibleParameters.Clear();
            foreach (WorkflowProcessDataTableResponsibleParameterVO parameter in parameters)
            {
                this.Add(parameter);
            }
        }

        public string Serialize() => 
            SerializeDataTableResponsibleParamenters(this._responsibleParameters);

        /// <summary>
        /// Each record's text always contains the field delimiters and is never empty, so the
        /// separator lands between every pair. Example: records (1,2,"A",none) and (3,4,"B",0) give
        /// "1%@|@%2%@|@%A%@|@% %#|#%3%@|@%4%@|@%B%@|@%0". An empty list returns a single space
        /// rather than "".
        /// </summary>
        public static string SerializeDataTableResponsibleParamenters(List<WorkflowProcessDataTableResponsibleParameterVO> emails)
        {
            StringBuilder serializeDataTableResponsibleParamenters = new StringBuilder();
            foreach (WorkflowProcessDataTableResponsibleParameterVO parameter in emails)
            {
                if (serializeDataTableResponsibleParamenters.Length > 0)
                {
                    serializeDataTableResponsibleParamenters.Append("%#|#%");
                }
                serializeDataTableResponsibleParamenters.Append(WorkflowProcessDataTableResponsibleParameterVO.Serialize(parameter));
            }
            if (serializeDataTableResponsibleParamenters.Length <= 0)
            {
                return " ";
            }
            return serializeDataTableResponsibleParamenters.ToString();
        }

        public static List<WorkflowProcessDataTableResponsibleParameterVO> DeserializeDataTableResponsibleParameters(string data)
        {
            List<WorkflowProcessDataTableResponsibleParameterVO> list = new List<WorkflowProcessDataTableResponsibleParameterVO>();
            // A whitespace-only string, including the " " written for an empty list, yields an
            // empty list; a null string throws on Trim.
            if (string.IsNullOrEmpty(data.Trim()))
            {
                return list;
            }
            // Each piece is handed to the record parser, so an empty piece, such as one left by a
            // trailing separator, fails there in int.Parse.
            string[] strArray = Regex.Split(data, @"\%\#\|\#\%");
            for (int i = 0; i < strArray.Length; i++)
            {
                list.Add(WorkflowProcessDataTableResponsibleParameterVO.Deserialize(strArray[i]));
            }
            return list;
        }

        /// <summary>
        /// The previous records are dropped, not merged.
        /// </summary>
        public void Deserialize(string data)
        {
            this._responsibleParameters = DeserializeDataTableResponsibleParameters(data);
        }

        public int Count =>
            this._responsibleParameters.Count;

        /// <summary>
        /// An out-of-range index returns null instead of throwing.
        /// </summary>
        public WorkflowProcessDataTableResponsibleParameterVO this[int index]
        {
            get
            {
                if ((index >= 0) && (index < this._responsibleParameters.Count))
                {
                    return this._responsibleParameters[index];
                }
                return null;
            }
        }
    }
}

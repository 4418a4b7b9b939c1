/*
 * Holds a task's parameter mappings in order, looks them up by code, by process parameter code or
 * by destination, and turns the list to and from one string. Serialization joins each parameter's
 * own form with a collection delimiter, and Deserialize splits on it and replaces the held list.
 * The per-parameter form uses a different delimiter, so the two levels stay apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessItemTaskParameterCollectionVO : IEnumerable<WorkflowProcessItemTaskParameterVO>
    {
        /// <summary>
        /// Uses the same text that the action collection puts between actions.
        /// </summary>
        private const string DELIMITER_PARAMETERS = "%#|#%";
        /// <summary>
        /// Holds the same text with every character escaped, since Regex.Split would read an
        /// unescaped bar as alternation.
        /// </summary>
        private const string ER_DELIMITER_PARAMETERS = @"\%\#\|\#\%";

        private List<WorkflowProcessItemTaskParameterVO> _parameters = new List<WorkflowProcessItemTaskParameterVO>();

        public int Count { get { return _parameters.Count; } }

        public WorkflowProcessItemTaskParameterVO this[int index]
        {
            get
            {
                if (index < 0 || _parameters.Count <= index)
                    return null;
                return _parameters[index];
            }
        }

        #region IEnumerable<WorkflowProcessItemTaskParameterVO> Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<WorkflowProcessItemTaskParameterVO> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        #endregion

        public WorkflowProcessItemTaskParameterVO Create(WorkflowProcessParameterVO processParameter)
        {
            // Sets only ProcessParameter; ProcessParameterCode stays null, so
            // GetParameterByProcessParameterCode cannot find this entry until the code is set too.
            WorkflowProcessItemTaskParameterVO itemTaskParameter = Create();
            itemTaskParameter.ProcessParameter = processParameter;
            return itemTaskParameter;
        }

        public WorkflowProcessItemTaskParameterVO Create()
        {
            WorkflowProcessItemTaskParameterVO itemTaskParameter = new WorkflowProcessItemTaskParameterVO();
            _parameters.Add(itemTaskParameter);
            return itemTaskParameter;
        }

        public WorkflowProcessItemTaskParameterVO GetParameter(int parameterCode)
        {
            // List.Find returns the first match, or null when nothing matches.
            return _parameters.Find(new Predicate<WorkflowProcessItemTaskParameterVO>(
                delegate(WorkflowProcessItemTaskParameterVO p) { return p.Code == parameterCode; }));
        }

        public WorkflowProcessItemTaskParameterVO GetParameterByProcessParameterCode(int processParameterCode)
        {
            // Entries without a process parameter code are skipped rather than compared.
            return _parameters.Find(new Predicate<WorkflowProcessItemTaskParameterVO>(
                delegate(WorkflowProcessItemTaskParameterVO p) { return p.ProcessParameterCode.HasValue && p.ProcessParameterCode.Value == processParameterCode; }));
        }

        public WorkflowProcessItemTaskParameterVO GetParameterByDestination(string destination)
        {
            // Destination defaults to empty, so parameters made by Create never have a null
            // Destination to call Equals on; a null argument simply matches nothing.
            return _parameters.Find(new Predicate<WorkflowProcessItemTaskParameterVO>(
                delegate(WorkflowProcessItemTaskParameterVO p) { return p.Destination.Equals(destination); }));
        }

        public void Add(WorkflowProcessItemTaskParameterVO parameter)
        {
            // Appends the parameter as given, with no null or duplicate check.
            _parameters.Add(parameter);
        }

        public void Clear()
        {
            _parameters.Clear();
        }

        public string Serialize()
        {
            return SerializeParameters(_parameters);
        }

        public static string SerializeParameters(List<WorkflowProcessItemTaskParameterVO> parameters)
        {
            StringBuilder par = new StringBuilder();
            foreach (WorkflowProcessItemTaskParameterVO parameter in parameters)
            {
                // The delimiter goes only between parameters, so two parameters give
                // "first%#|#%second".
                if (0 < par.Length)
                    par.Append(DELIMITER_PARAMETERS);
                par.Append(WorkflowProcessItemTaskParameterVO.Serialize(parameter));
            }
            if (0 < par.Length)
                return par.ToString();
            // An empty list becomes a single space, which DeserializeParameters trims to empty and
            // reads back as no parameters.
            return " ";
        }

        public void Deserialize(string data)
        {
            _parameters = DeserializeParameters(data);
        }

        public static List<WorkflowProcessItemTaskParameterVO> DeserializeParameters(string data)
        {
            List<WorkflowProcessItemTaskParameterVO> parameters = new List<WorkflowProcessItemTaskParameterVO>();
            // Blank or whitespace-only input gives an empty list; anything else is split, with one
            // parameter per part.
            if (string.IsNullOrEmpty(data.Trim()))
                return parameters;
            string[] parts = Regex.Split(data, ER_DELIMITER_PARAMETERS);
            foreach (string part in parts)
                parameters.Add(WorkflowProcessItemTaskParameterVO.Deserialize(part));
            return parameters;
        }
    }
}

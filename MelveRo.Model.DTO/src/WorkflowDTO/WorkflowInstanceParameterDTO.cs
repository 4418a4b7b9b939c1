/*
 * Holds one workflow instance parameter whose Value string packs several entries separated by
 * semicolons. Values converts between that string and a list.
 */
using Torvadex.Torvadex.VO.BPM;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceParameterDTO
    {
        public long Code { get; set; }

        public WorkflowProcessParameterType Type { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public const string DELIMITER = ";";

        public const string ER_DELIMITER = @"\;";

        public List<string> Values
        {
            get
            {
                // Regex.Split on the escaped pattern cuts at each semicolon. For example, "a;b;;c"
                // gives a, b, an empty string and c, and an empty Value gives one empty string.
                var values = Regex.Split(Value, ER_DELIMITER);
                var lista = new List<string>();
                foreach (var valore in values) { lista.Add(valore); }
                return lista;
            }
            set
            {
                // The setter joins the items with DELIMITER, so a list of a and b stores "a;b",
                // which the getter splits back into a and b.
                Value = String.Join(DELIMITER, value.ToArray());
            }
        }
    }
}

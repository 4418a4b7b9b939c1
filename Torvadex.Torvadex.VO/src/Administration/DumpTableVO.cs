using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    public class DumpTableVO
    {
        private string _name;
        /// <summary>
        /// Script that creates the table
        /// </summary>
        private string _createScript;
        private List<DumpFieldVO> _fields;
        private string _constraints;

        /// <summary>
        /// Table name
        /// </summary>
        public string Name { get => _name; set => _name = value; }
        /// <summary>
        /// Script that creates the table
        /// </summary>
        public string CreateScript { get => _createScript; set => _createScript = value; }
        public List<DumpFieldVO> Fields { get => _fields; set => _fields = value; }
        public string Constraints { get => _constraints; set => _constraints = value; }

        /// <summary>
        /// Instanciates the table
        /// </summary>
        /// <param name="name">Table name</param>
        /// <param name="createScript">Script that creates the table</param>
        /// <param name="fields">Table fields</param>
        public DumpTableVO(string name, string createScript, List<DumpFieldVO> fields, string constraints)
        {
            _name = name;
            _createScript = createScript;
            _fields = fields;
            _constraints = constraints;
        }

        /// <summary>
        /// Retorna a estrutura de criação da tabela
        /// </summary>
        public string GetCreateTable()
        {
            StringBuilder createTable = new StringBuilder();
            // cria a tabela
            createTable.AppendFormat(@"CREATE TABLE {0} (", _name);

            // Counts from 1 so the last field is the one where the counter equals the field count;
            // with no fields the loop body never runs and the parentheses enclose only the
            // constraints, if any.
            int i = 1;
            int totalFields = _fields.Count();
            foreach (var item in _fields)
            {
                if (totalFields == i)
                {
                    // Only the last field has its trailing commas removed, so a list that closes
                    // with a comma still yields valid column syntax before the closing
                    // parenthesis.
                    createTable.AppendLine(item.Script.TrimEnd(','));
                }
                else
                {
                    createTable.AppendLine(item.Script);
                }

                i++;
            }
            // Constraints are appended after all fields, but the last field has already lost its
            // comma, so the constraint text must carry its own leading separator.
            if (string.IsNullOrEmpty(_constraints) == false)
            {
                createTable.AppendLine(_constraints);
            }
            createTable.AppendLine(")");
            // Each table script ends with a batch separator line and a blank line, so several
            // tables can be concatenated into one dump script.
            createTable.AppendLine("GO");
            createTable.AppendLine(string.Empty);
            return createTable.ToString();
        }
    }
}

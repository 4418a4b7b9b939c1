namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// One column of a dump table, held as its name, ordinal and creation script.
    /// </summary>
    public class DumpFieldVO
    {
        private string _name;
        /// <summary>
        /// Sequential number of the field
        /// </summary>
        private int _position;
        private string _script;

        /// <summary>
        /// Field name
        /// </summary>
        public string Name { get => _name; set => _name = value; }
        /// <summary>
        /// Sequential number of the field
        /// </summary>
        public int Position { get => _position; set => _position = value; }
        /// <summary>
        /// Script that creates the field
        /// </summary>
        public string Script { get => _script; set => _script = value; }

        /// <summary>
        /// Creates an instance of the field
        /// </summary>
        /// <param name="name">Field name</param>
        /// <param name="position">Sequential number of the field</param>
        /// <param name="script">Script that creates the field</param>
        public DumpFieldVO(string name, int position, string script)
        {
            // The script is kept exactly as given; the table builder appends it as written and
            // removes trailing commas only from the last field.
            _name = name;
            _position = position;
            _script = script;
        }
    }
}

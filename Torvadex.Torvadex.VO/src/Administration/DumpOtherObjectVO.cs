using System;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Any non-table database object in a dump, held with its creation script.
    /// </summary>
    public class DumpOtherObjectVO
    {
        private string _name;
        private string _script;

        /// <summary>
        /// Object name
        /// </summary>
        public string Name { get => _name; set => _name = value; }

        /// <summary>
        /// Script that creates the object
        /// </summary>
        public string Script { get => _script; set => _script = value; }

        /// <summary>
        /// Creates an instance of the object
        /// </summary>
        /// <param name="name">Object name</param>
        /// <param name="script">Script that creates the object</param>
        public DumpOtherObjectVO(string name, string script)
        {
            // Name and script are stored as given; neither is checked for null or empty values.
            _name = name;
            _script = script;
        }
    }
}

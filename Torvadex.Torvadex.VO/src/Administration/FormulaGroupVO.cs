using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// ValueObject for FormulaGroup
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class FormulaGroupVO : IEquatable<FormulaGroupVO>
    {
        #region Fields

        [DataMember()]
        private int _code;
        [DataMember()]
        private string _name;
        /// <summary>
        /// Unique ID of the instance of form being edited
        /// </summary>
        [DataMember()]
        private String _guid;
        #endregion
        #region Properties
        /// <summary>
        /// Returns or sets the Code property.
        /// </summary>
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Returns or sets the Name property.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Returns or sets the GUID property.
        /// </summary>
        public String GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        #endregion
        /// <summary>
        /// Initializes the FormulaGroupVO instance
        /// </summary>
        public FormulaGroupVO()
        {
            // A default group has code zero and an empty name, so it equals any other group with
            // code zero.
            this.Code = 0;
            this.Name = string.Empty;
        }

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        public FormulaGroupVO Clone()
        {
            // The copy leaves out GUID, so a cloned group has a null GUID.
            return new FormulaGroupVO()
            {
                Code = this.Code,
                Name = this.Name
            };
        }

        /// <summary>
        /// Determines whether the specified group has the same code as the current group.
        /// </summary>
        /// <param name="other">Group to compare with</param>
        public bool Equals(FormulaGroupVO other)
        {
            // Equality uses only the code; name and GUID are ignored. A null argument is not equal.
            // GetHashCode is not overridden, so hash-based collections do not use this equality.
            return other != null && other.Code == this.Code;
        }

    }
}

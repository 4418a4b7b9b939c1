using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Security
{
    /// <summary>
    /// Ordered list of claim attributes; duplicate names are allowed and lookups by name return the
    /// first match.
    /// </summary>
    public class ClaimAttributeCollectionVO
    {
        #region Public Attributes

        public int Count
        {
            get { return _attributes.Count; }
        }        

        #endregion

        #region Private AttributesF

        private List<ClaimAttributeVO> _attributes = new List<ClaimAttributeVO>();

        #endregion

        #region Constructors

        /// <summary>
        /// COnstructor
        /// </summary>
        public ClaimAttributeCollectionVO()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Add Menthod
        /// </summary>
        /// <param name="attribute"></param>
        public void Add(ClaimAttributeVO attribute)
        {
            this._attributes.Add(attribute);
        }

        /// <summary>
        /// Create and Add attribute
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public ClaimAttributeVO Create(string name, string value)
        {
            ClaimAttributeVO attribute = new ClaimAttributeVO();
            attribute.Name = name;
            attribute.Value = value;
            Add(attribute);
            return attribute;
        }

        /// <summary>
        /// Get claim attribute by its name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public ClaimAttributeVO Get(string name)
        {
            return _attributes.Find(delegate(ClaimAttributeVO a) { return a.Name == name; });

        }

        /// <summary>
        /// Get claim attribute by its index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ClaimAttributeVO Get(int index)
        {
            return _attributes[index];
        } 

        #endregion
    }
}

/*
 * Holds one name and value pair of a claim. ClaimAttributeCollectionVO creates these and finds
 * them by comparing Name, and both properties stay null when the default constructor is used.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public class ClaimAttributeVO
    {
        #region Private Attributes

        private string _name;
        private string _value;

        #endregion

        #region Public Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion

        #region Constructors

        public ClaimAttributeVO()
        {
        } 
        #endregion
    }
}

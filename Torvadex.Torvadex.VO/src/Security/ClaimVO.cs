/*
 * A named claim that owns its own attribute collection. The collection is created with the claim
 * and exposed without a setter, so Attributes is never null and can be filled but not replaced.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public class ClaimVO
    {
        #region Private Attributes

        private string _name;
        private ClaimAttributeCollectionVO _attributes = new ClaimAttributeCollectionVO();


        #endregion

        #region Public Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public ClaimAttributeCollectionVO Attributes
        {
            get { return _attributes; }
        } 

        #endregion        

        #region Constructors

        public ClaimVO()
        {
        } 
        #endregion
    }
}

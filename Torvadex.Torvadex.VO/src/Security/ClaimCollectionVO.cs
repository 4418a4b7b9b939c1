/*
 * Keeps an ordered list of claims that grows through Add or Create and is read by position. It
 * offers no removal and no lookup by name.
 */
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Security
{
    public class ClaimCollectionVO
    {
        #region Public Properties

        public int Count
        {
            get { return _claims.Count; }
        } 

        /// <summary>
        /// Returns null instead of throwing for an index outside 0 to Count minus one. With three
        /// claims, indexes 3 and -1 both give null.
        /// </summary>
        public ClaimVO this[int index]
        {
            get {
                if (index < 0 || index >= _claims.Count)
                {                    
                    return null;
                }
                return _claims[index]; 
                
            }
        }

        #endregion

        #region Private Attributes

        private List<ClaimVO> _claims = new List<ClaimVO>();

        #endregion

        #region Constructors

        public ClaimCollectionVO()
        {
        }

        #endregion

        #region Public Methods

        public void Add(ClaimVO claim)
        {
            _claims.Add(claim);
        }

        /// <summary>
        /// Builds a claim with the given name, appends it and returns it so the caller can fill its
        /// Attributes.
        /// </summary>
        public ClaimVO Create(string name)
        {
            ClaimVO claim = new ClaimVO();
            claim.Name = name;
            Add(claim);
            return claim;
        }

        #endregion
    }
}

/*
 * One role item made of a dimension, a member and that member's relationship, with the member ID's
 * text and hash cached for lookups.
 */
using System;
using Torvadex.Torvadex.VO.Forms;

namespace Torvadex.Torvadex.VO.Security
{
    /// <summary>
    /// Permission item VO
    /// </summary>
    [Serializable()]
    public class RoleTorvadexItemVO
    {
        #region properties

        private string _dimensionID;
        private int _memberID;
        private MemberRelationship _memberRelationShip;

        /// <summary>
        /// The cached text and hash are left out of binary serialization. After deserialization
        /// they are null and zero until MemberID is set again, and the default constructor leaves
        /// them the same way.
        /// </summary>
        [NonSerialized()]
        private string _memberIDText;

        [NonSerialized()]
        private int _memberIDHash;


        #endregion

        #region attributes

        public string DimensionID
        {
            get { return _dimensionID; }
            set { _dimensionID = value; }
        }

        public int MemberID
        {
            get { return _memberID; }
            // Each assignment refreshes both caches. For example, MemberID = 42 gives MemberIDText
            // "42" and a MemberIDHash equal to "42".GetHashCode().
            set
            {
                _memberID = value;
                _memberIDText = _memberID.ToString();
                _memberIDHash = _memberIDText.GetHashCode();
            }
        }

        public int MemberIDHash
        {
            get { return _memberIDHash; }
        }

        public MemberRelationship MemberRelationShip
        {
            get { return _memberRelationShip; }
            set { _memberRelationShip = value; }
        }

        public string MemberIDText
        {
            get { return _memberIDText; }
        }

        #endregion

        public RoleTorvadexItemVO()
        {
        }

        public RoleTorvadexItemVO(string dimensionID, int memberID, MemberRelationship memberRelationShip)
        {
            _dimensionID = dimensionID;
            // Assigned through the property, unlike the other two fields, so both caches are
            // filled.
            MemberID = memberID;
            _memberRelationShip = memberRelationShip;
        }
    }
}

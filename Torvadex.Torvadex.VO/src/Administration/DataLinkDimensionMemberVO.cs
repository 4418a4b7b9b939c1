/*
 * Holds one member-level mapping inside a data link dimension: an optional source member code, an
 * optional destination member code and an operator character, keyed by its own code and the code
 * of the owning dimension link. It has no logic. The [DataMember] attributes sit on the private
 * fields, so data contract serialization reads and writes the fields directly rather than going
 * through the properties.
 */
using Torvadex.Torvadex.VO.Administration;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable()]
    [DataContract()]
    public class DataLinkDimensionMemberVO
    {
        [DataMember]
        private int _code;
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [DataMember]
        private int _dataLinkDimensionCode;
        public int DataLinkDimensionCode
        {
            get { return _dataLinkDimensionCode; }
            set { _dataLinkDimensionCode = value; }
        }

        /// <summary>
        /// Nullable, so a mapping may have no source member; IsMemberSourceDataMember is a separate
        /// flag stored next to it.
        /// </summary>
        [DataMember]
        private Nullable<int> _memberSourceCode;
        public Nullable<int> MemberSourceCode
        {
            get { return _memberSourceCode; }
            set { _memberSourceCode = value; }
        }

        [DataMember]
        private bool _isMemberSourceDataMember;
        public bool IsMemberSourceDataMember
        {
            get { return _isMemberSourceDataMember; }
            set { _isMemberSourceDataMember = value; }
        }

        [DataMember]
        private Nullable<int> _memberDestinationCode;
        public Nullable<int> MemberDestinationCode
        {
            get { return _memberDestinationCode; }
            set { _memberDestinationCode = value; }
        }

        [DataMember]
        private char _operator;
        public char Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }             
    }
}

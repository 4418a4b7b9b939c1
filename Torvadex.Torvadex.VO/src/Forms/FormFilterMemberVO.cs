/*
 * Describes one selected member in a form filter. It holds the member and attribute ids, an
 * optional calculated index, an aggregation, and a parameter name, value, default and override
 * name. It also holds a hierarchy code, a parameter code, a list of parameter values and a list of
 * key-value context pairs. All state lives in private fields marked as data members, behind plain
 * properties. The constructor creates only ParameterValues, and Clone makes a shallow copy.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Forms
{  
    [Serializable]
    [DataContract]
    public class FormFilterMemberVO
    {
        [DataMember]
        private string memberId;
        public string MemberId
        {
            set { memberId = value; }
            get { return memberId; }
        }
        
        [DataMember]
        private string _attributeId;
        public string AttributeId
        {
            set { _attributeId = value; }
            get { return _attributeId; }
        }
        
        [DataMember]
        private int? _memberCalculatedIndex;
        public int? MemberCalculatedIndex
        {
            get { return _memberCalculatedIndex; }
            set { _memberCalculatedIndex = value; }
        }

        /// <summary>
        /// This field has no access modifier, so it is private like the other fields and is still
        /// serialized as a data member.
        /// </summary>
        [DataMember]
        MemberRelationship aggregation;
        public MemberRelationship Aggregation
        {
            get { return aggregation; }
            set { aggregation = value; }
        }

        [DataMember]
        private string _parameterName;

        public string ParameterName
        {
            set
            {
                _parameterName = value;
            }
            get
            {
                return _parameterName;
            }
        }

        [DataMember]
        private string _parameterValue;
        public string ParameterValue
        {
            set { _parameterValue = value; }
            get { return _parameterValue; }
        }

        [DataMember]
        private string _parameterValueDefault;
        public string ParameterValueDefault
        {
            set { _parameterValueDefault = value; }
            get { return _parameterValueDefault; }
        }

        [DataMember]
        private string _parameterOverrideName;
        public string ParameterOverrideName
        {
            set
            {
                _parameterOverrideName = value;
            }
            get
            {
                return _parameterOverrideName;
            }
        }

        [DataMember]
        private int? _hierarchyCode;
        public int? HierarchyCode
        {
            set { _hierarchyCode = value; }
            get { return _hierarchyCode; }
        }

        [DataMember]
        private List<string> _parameterValues;
        public List<string> ParameterValues
        {
            set
            {
                _parameterValues = value;
            }
            get
            {
                return _parameterValues;
            }
        }

        [DataMember]
        private int? _parameterCode;
        public int? ParameterCode
        {
            set { _parameterCode = value; }
            get { return _parameterCode; }
        }

        /// <summary>
        /// Context is a list of pairs rather than a dictionary, so duplicate keys can appear and
        /// insertion order is kept. It is null until assigned.
        /// </summary>
        [DataMember]
        private List<KeyValuePair<string, string>> _context;
        public List<KeyValuePair<string, string>> Context
        {
            set { _context = value; }
            get { return _context; }
        }

        /// <summary>
        /// Only ParameterValues gets an empty list. Context stays null, so callers must check it
        /// before use.
        /// </summary>
        public FormFilterMemberVO()
        {
            this.ParameterValues = new List<string>();
        }

        /// <summary>
        /// Makes a shallow copy. ParameterValues and Context are assigned by reference, so adding
        /// to or removing from either list on the clone also changes the source, and the reverse.
        /// Assign new lists to the clone before changing them independently.
        /// </summary>
        public FormFilterMemberVO Clone()
        {
            return new FormFilterMemberVO()
            {
                MemberId = MemberId,
                AttributeId = AttributeId,                
                Aggregation = Aggregation,
                MemberCalculatedIndex = MemberCalculatedIndex,
                ParameterName = ParameterName,
                ParameterValue = ParameterValue,
                ParameterValueDefault = ParameterValueDefault,
                ParameterOverrideName = ParameterOverrideName,
                HierarchyCode = HierarchyCode,
                ParameterValues = ParameterValues,                
                ParameterCode = ParameterCode,
                Context = Context
            }; 
        }
    }
}

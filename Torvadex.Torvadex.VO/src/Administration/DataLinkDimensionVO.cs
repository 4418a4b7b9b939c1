/*
 * Describes how one source dimension of a data link maps to a destination dimension, both named by
 * id strings. It holds two lists of member mappings: one filled by hand and one for automatic
 * matching. DataLinkVO.IsAutomaticMatchNeeded reads IsAutomaticMatch together with the automatic
 * list, and treats an empty automatic list on an automatic-match dimension as still needing a
 * match.
 */
using Torvadex.Torvadex.VO.Administration;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable()]
    [DataContract()]
    public class DataLinkDimensionVO
    {
        [DataMember]
        private int _code;
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [DataMember]
        private int _dataLinkCode;
        public int DataLinkCode
        {
            get { return _dataLinkCode; }
            set { _dataLinkCode = value; }
        }

        [DataMember]
        private string _dimensionSource;
        public string DimensionSource
        {
            get { return _dimensionSource; }
            set { _dimensionSource = value; }
        }

        [DataMember]
        private string _dimensionDestination;
        public string DimensionDestination
        {
            get { return _dimensionDestination; }
            set { _dimensionDestination = value; }
        }

        [DataMember]
        private bool _isAutomaticMatch;
        public bool IsAutomaticMatch
        {
            get { return _isAutomaticMatch; }
            set { _isAutomaticMatch = value; }
        }

        /// <summary>
        /// Both lists are created by field initializers, so an instance built with new starts with
        /// empty lists. The setters still accept null, and DataContractSerializer does not run
        /// field initializers, so after deserialization the list is whatever the payload held.
        /// </summary>
        [DataMember]
        private List<DataLinkDimensionMemberVO> _dataLinkDimensionMembers = new List<DataLinkDimensionMemberVO>();
        public List<DataLinkDimensionMemberVO> DataLinkDimensionMembers
        {
            get { return _dataLinkDimensionMembers; }
            set { _dataLinkDimensionMembers = value; }
        }

        /// <summary>
        /// Kept apart from the manual list. When this list is empty and IsAutomaticMatch is set,
        /// the owning DataLinkVO reports that automatic matching is needed.
        /// </summary>
        [DataMember]
        private List<DataLinkDimensionMemberVO> _dataLinkDimensionMembersAutomatic = new List<DataLinkDimensionMemberVO>();
        public List<DataLinkDimensionMemberVO> DataLinkDimensionMembersAutomatic
        {
            get { return _dataLinkDimensionMembersAutomatic; }
            set { _dataLinkDimensionMembersAutomatic = value; }
        }
        
    }
}

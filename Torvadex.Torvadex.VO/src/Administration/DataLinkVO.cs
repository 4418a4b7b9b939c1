/*
 * Describes a data link between applications: its code and optional id, the target and source
 * application codes, connection details for a direct or database source, the per-dimension
 * mappings and the scenario settings. Like the other value objects here, serialization goes
 * through the private fields marked [DataMember]. Its only logic is IsAutomaticMatchNeeded. That
 * property has no backing field, so it is never serialized and is worked out again from the
 * dimension list on each read.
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
    public class DataLinkVO
    {
        [DataMember]
        private int _code;
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Id is nullable and separate from Code, so a link may have a code but no id.
        /// </summary>
        [DataMember]
        private Nullable<int> _id;
        public Nullable<int> Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        private int _applicationCode;
        public int ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        [DataMember]
        private bool _isDirectAccess;
        public bool IsDirectAccess
        {
            get { return _isDirectAccess; }
            set { _isDirectAccess = value; }
        }

        [DataMember]
        private string _source;
        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }

        [DataMember]
        private string _user;
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// Marked [DataMember] like the other fields, so it travels with every serialized copy of
        /// the link.
        /// </summary>
        [DataMember]
        private string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        [DataMember]
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember]
        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [DataMember]
        private int _applicationSourceCode;
        public int ApplicationSourceCode
        {
            get { return _applicationSourceCode; }
            set { _applicationSourceCode = value; }
        }

        [DataMember]
        private List<DataLinkDimensionVO> _dataLinkDimensions = new List<DataLinkDimensionVO>();        
        public List<DataLinkDimensionVO> DataLinkDimensions
        {
            get { return _dataLinkDimensions; }
            set { _dataLinkDimensions = value; }
        }

        [DataMember]
        private bool _isDatabaseAccess;
        public bool IsDatabaseAccess
        {
            get { return _isDatabaseAccess; }
            set { _isDatabaseAccess = value; }
        }

        /// <summary>
        /// True only for direct-access links where at least one dimension asks for automatic
        /// matching but has no automatic member mappings yet. Example: IsDirectAccess is true and
        /// there are two dimensions, the first with IsAutomaticMatch false and the second with it
        /// true and an empty automatic list. The loop skips the first and returns true at the
        /// second. When IsDirectAccess is false, the dimension list is never read.
        /// </summary>
        public bool IsAutomaticMatchNeeded
        {
            get 
            {
                if (!this.IsDirectAccess)
                    return false;

                foreach (DataLinkDimensionVO dimensionLink in this.DataLinkDimensions)
                {    
                    if (dimensionLink.IsAutomaticMatch && dimensionLink.DataLinkDimensionMembersAutomatic.Count == 0)
                        return true;
                }

                return false;
            }
        }

        [DataMember]
        private DataLinkScenarioType _scenarioType;
        public DataLinkScenarioType ScenarioType
        {
            get { return _scenarioType; }
            set { _scenarioType = value; }
        }

        /// <summary>
        /// Defaults to true through the field initializer, so links built in code are
        /// auto-executable unless set otherwise.
        /// </summary>
        [DataMember]
        private bool _isAutoExecutable = true;
        public bool IsAutoExecutable
        {
            get { return _isAutoExecutable; }
            set { _isAutoExecutable = value; }
        }   
    }
}

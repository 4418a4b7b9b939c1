/*
 * Describes a request for cube content: which parts to load and whether a key string can be built
 * for it. The Load property bundles four load flags into one switch. CreateKey reads every flag in
 * a fixed order to build that key, or returns null for requests it does not key. Create and
 * CreateValid convert an existing query with the To extension, set the application code and the
 * synchronized flag, and reset the request to a full load.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Infrastructure.Extension;
using System;
using System.Collections.Generic;
using System.Text;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContentDTQ : QueryDTO
    {
        /// <summary>
        /// These five flags start true, so a new instance reads Load as true and CreateKey returns
        /// null until some flag changes.
        /// </summary>
        private bool _loadMembers = true;
        private bool _loadAttributes = true;
        private bool _loadFormulas = true;
        private bool _loadDimensionShare = true;
        private bool _useCacheContext = true;

        private long? _applicationCode;
        private string _guid;
        private bool _synchronized;
        private bool _loadMembersFromTable;
        private bool _loadMembersScenarioAndTime;
        private List<string> _loadMembersDimensions;
        private bool _loadOnlyMembersScenario;
        private bool _loadOnlyMembersTime;
        private bool _loadOnlyMembersScenarioAndTime;
        private bool _ignoreNotFound;

        public long? ApplicationCode
        {
            get
            {
                return _applicationCode;
            }
            set
            {
                _applicationCode = value;
            }
        }
        public string Guid
        {
            get
            {
                return _guid;
            }
            set
            {
                _guid = value;
            }
        }
        /// <summary>
        /// Synchronized also gates two other members: while it is false, LoadMembersFromTable reads
        /// false and CreateKey returns null.
        /// </summary>
        public bool Synchronized
        {
            get
            {
                return _synchronized;
            }
            set
            {
                _synchronized = value;
            }
        }
        /// <summary>
        /// Reads true only when members, attributes, formulas and dimension share are all on, none
        /// of the three LoadOnly flags is set and no dimension list is given. LoadMembersFromTable
        /// and LoadMembersScenarioAndTime play no part. Setting it writes the value to those four
        /// flags and always clears the dimension list, but it leaves the LoadOnly flags as they
        /// are, so setting true can still read back false.
        /// </summary>
        public bool Load
        {
            get
            {
                return _loadMembers && _loadAttributes && _loadFormulas && _loadDimensionShare &&
                    !_loadOnlyMembersScenario && !_loadOnlyMembersTime && !_loadOnlyMembersScenarioAndTime &&
                    _loadMembersDimensions == null;
            }
            set
            {
                _loadMembers = _loadFormulas = _loadDimensionShare = _loadAttributes = value;
                _loadMembersDimensions = null;
            }
        }
        public bool LoadMembers
        {
            get
            {
                return _loadMembers;
            }
            set
            {
                _loadMembers = value;
            }
        }
        /// <summary>
        /// The getter ANDs the stored value with Synchronized, so storing true has no visible
        /// effect until Synchronized is also true.
        /// </summary>
        public bool LoadMembersFromTable
        {
            get
            {
                return _loadMembersFromTable && Synchronized;
            }
            set
            {
                _loadMembersFromTable = value;
            }
        }
        public bool LoadMembersScenarioAndTime
        {
            get
            {
                return _loadMembersScenarioAndTime;
            }
            set
            {
                _loadMembersScenarioAndTime = value;
            }
        }
        /// <summary>
        /// Null and a list are different states: null lets Load read true and gives the key token
        /// 0_, while any list, even an empty one, makes Load false.
        /// </summary>
        public List<string> LoadMembersDimensions
        {
            get
            {
                return _loadMembersDimensions;
            }
            set
            {
                _loadMembersDimensions = value;
            }
        }
        public bool LoadOnlyMembersScenario
        {
            get
            {
                return _loadOnlyMembersScenario;
            }
            set
            {
                _loadOnlyMembersScenario = value;
            }
        }
        public bool LoadOnlyMembersTime
        {
            get
            {
                return _loadOnlyMembersTime;
            }
            set
            {
                _loadOnlyMembersTime = value;
            }
        }
        public bool LoadOnlyMembersScenarioAndTime
        {
            get
            {
                return _loadOnlyMembersScenarioAndTime;
            }
            set
            {
                _loadOnlyMembersScenarioAndTime = value;
            }
        }
        public bool LoadAttributes
        {
            get
            {
                return _loadAttributes;
            }
            set
            {
                _loadAttributes = value;
            }
        }
        public bool LoadFormulas
        {
            get
            {
                return _loadFormulas;
            }
            set
            {
                _loadFormulas = value;
            }
        }
        public bool LoadDimensionShare
        {
            get
            {
                return _loadDimensionShare;
            }
            set
            {
                _loadDimensionShare = value;
            }
        }
        public bool UseCacheContext
        {
            get
            {
                return _useCacheContext;
            }
            set
            {
                _useCacheContext = value;
            }
        }
        public bool IgnoreNotFound
        {
            get
            {
                return _ignoreNotFound;
            }
            set
            {
                _ignoreNotFound = value;
            }
        }

        /// <summary>
        /// Returns null when UseCacheContext is off, ApplicationCode has no value, Synchronized is
        /// false or Load is true. Otherwise it joins one token per setting in the order below.
        /// Example: members, formulas and share on, attributes off, dimensions A and B, every other
        /// flag off gives 1_0_0_AB_0_0_0_0_1_1_. ApplicationCode and Guid are not written into the
        /// key.
        /// </summary>
        public string CreateKey()
        {
            if (!UseCacheContext)
                return null;

            if (!ApplicationCode.HasValue)
                return null;

            if (!Synchronized)
                return null;

            if (Load)
                return null;

            var key = new StringBuilder();

            key.Append(CreateKey(LoadMembers));
            key.Append(CreateKey(LoadMembersFromTable));
            key.Append(CreateKey(LoadMembersScenarioAndTime));
            key.Append(CreateKey(LoadMembersDimensions));
            key.Append(CreateKey(LoadOnlyMembersScenario));
            key.Append(CreateKey(LoadOnlyMembersTime));
            key.Append(CreateKey(LoadOnlyMembersScenarioAndTime));
            key.Append(CreateKey(LoadAttributes));
            key.Append(CreateKey(LoadFormulas));
            key.Append(CreateKey(LoadDimensionShare));

            return key.ToString();
        }
        private string CreateKey(bool value)
        {
            return value ? "1_" : "0_";
        }
        /// <summary>
        /// A null list gives 0_. Otherwise the names are joined with no separator and one
        /// underscore is added, so an empty list gives just _.
        /// </summary>
        private string CreateKey(List<string> values)
        {
            if (values == null)
                return "0_";

            var key = new StringBuilder();

            for (int i = 0; i < values.Count; i++)
                key.Append(values[i]);

            key.Append("_");

            return key.ToString();
        }
        /// <summary>
        /// Converts the query with To, then sets up a synchronized, full-load request for the given
        /// application; the int code is widened to long. Because Load ends true, CreateKey on the
        /// result returns null until a load flag is narrowed.
        /// </summary>
        public static CubeContentDTQ Create(QueryDTO query, int applicationCode)
        {
            var contentQuery = query.To<CubeContentDTQ>();

            contentQuery.ApplicationCode = applicationCode;
            contentQuery.Synchronized = true;
            contentQuery.Load = true;

            return contentQuery;
        }
        /// <summary>
        /// Same as Create but with Synchronized false, so the result gives a null key and
        /// LoadMembersFromTable reads false unless Synchronized is set later.
        /// </summary>
        public static CubeContentDTQ CreateValid(QueryDTO query, int applicationCode)
        {
            var contentQuery = query.To<CubeContentDTQ>();

            contentQuery.ApplicationCode = applicationCode;
            contentQuery.Synchronized = false;
            contentQuery.Load = true;

            return contentQuery;
        }
    }
}

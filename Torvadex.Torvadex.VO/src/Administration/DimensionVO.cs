using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Torvadex.Torvadex.Resources;
using System.Linq;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    [DataContract]
    public class DimensionVO
    {
        /// <summary>
        /// The lock object is static, so every DimensionVO instance shares one lock for its cache
        /// access.
        /// </summary>
        [NonSerialized]
        static private object _locker = new object();

        #region DataMember
        [DataMember]
        private String id;
        [DataMember]
        private String name;
        [DataMember]
        private String description;
        [DataMember]
        private String type;
        [DataMember]
        private List<AttributeVO> attributes;
        [DataMember]
        private ArrayList timeDivisions;
        [DataMember]
        private List<MemberVO> members;
        [DataMember]
        private String memberDefaultId;
        [DataMember]
        private int initialYear;
        [DataMember]
        private int initialMonth;
        [DataMember]
        private String initialPeriod;
        [DataMember]
        private HierarchyVO hierarchy;
        [DataMember]
        private int applicationCode;
        [DataMember]
        private String culture;
        [DataMember]
        private TimeDimensionDetailVO timeDetail;
        const String typeTime = "tempo";
        const String typeAccount = "conta";
        const String typeScenario = "cenario";
        const String typeOther = "outro";
        const String typeEntity = "entidade";

        [DataMember]
        private bool built;
        [DataMember]
        private bool delete;
        [DataMember]
        private bool updatedMember;
        [DataMember]
        private bool removable;
        [DataMember]
        private bool saved;
        [DataMember]
        private bool uniqueMemberNames;
        [DataMember]
        private bool orderMembersByAttribute;
        [DataMember]
        private XMLVO xml;
        [DataMember]
        private int identity;
        [DataMember]
        private bool inactivateMembers;
        /// <summary>
        /// Not a data member, so after deserialization it is recomputed on first read of
        /// HasNewLevels.
        /// </summary>
        private bool? _hasNewLevels;
        [DataMember]
        private HierarchyCollectionVO _hierarchys;
        [DataMember]
        private List<MemberVO> _membersAll;
        [NonSerialized]
        public string _rootMemberName;
        [NonSerialized]
        public bool? _isMembersHashUnique;
        #endregion
        #region Properties
        public TimeDimensionDetailVO TimeDetail
        {
            get { return timeDetail; }
            set { timeDetail = value; }
        }

        public int ApplicationCode
        {
            get { return applicationCode; }
            set { applicationCode = value; }
        }

        public int Identity
        {
            get { return identity; }
        }

        public string RootMemberName
        {
            get
            {
                if (string.IsNullOrEmpty(_rootMemberName))
                {
                    _rootMemberName = Message.getApplicationData(this.Culture, "AllMembers");
                }
                return _rootMemberName;
            }
        }

        public MemberVO RootMember
        {
            // A new root is built on every read, with the current top-level members as children;
            // it is not part of MembersAll.
            get { return new MemberVO(this.RootMemberName) { ChildMembers = this.Members, IsRootMember = true }; }
        }

        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        public string TimeDivisionYear
        {
            get { return Message.getApplicationData(this.Culture, "timeDivisionYear"); }
        }
        public string TimeDivisionMonth
        {
            get { return Message.getApplicationData(this.Culture, "timeDivisionMonth"); }
        }
        public string TimeDivisionSemester
        {
            get { return Message.getApplicationData(this.Culture, "timeDivisionSemester"); }
        }
        public string TimeDivisionTrimester
        {
            get { return Message.getApplicationData(this.Culture, "timeDivisionTrimester"); }
        }
        public string TimeDivisionPeriod
        {
            get { return Message.getApplicationData(this.Culture, "timeDivisionPeriod"); }
        }
        public string TimeDivisionWeek
        {
            get { return Message.getApplicationData(this.Culture, "timeDivisionWeek"); }
        }
        public string TimeDivisionDay
        {
            get { return Message.getApplicationData(this.Culture, "timeDivisionDay"); }
        }
        public string TimeDivisionAll
        {
            get { return Message.getWord(this.Culture, "All"); }
        }
        public string TimeDivisionDate
        {
            get { return this.TimeDateName; }
        }
        public string TimeDateName
        {
            get { return "date"; }
        }
        public string TimeStartDateName
        {
            get { return "date"; }
        }
        public string TimeEndDateName
        {
            get { return "endDate"; }
        }
        public string TimeStartDateNumericName
        {
            get { return "dateNumeric"; }
        }
        public string TimeEndDateNumericName
        {
            get { return "endDateNumeric"; }
        }
        public string TimeMonthName
        {
            get { return "monthName"; }
        }
        public string TimeShortMonthName
        {
            get { return "shortMonthName"; }
        }

        public int CountMembers
        {
            get { return GetMembersCount(this.members); }
        }

        public bool OrderMembersByAttribute
        {
            get { return orderMembersByAttribute; }
            set { orderMembersByAttribute = value; }
        }

        public List<MemberVO> Members
        {
            get
            {
                // With any hierarchy defined, the first hierarchy's top-level members are returned
                // and the members field set through the setter is ignored.
                if (Hierarchys == null || Hierarchys.Count == 0)
                    return members;

                return Hierarchys[0].Members;
            }
            set { members = value; }
        }

        public List<MemberVO> MembersAll
        {
            get { return _membersAll; }
            set { _membersAll = value; }
        }

        public string MemberDefaultId
        {
            get { return memberDefaultId; }
            set { memberDefaultId = value; }
        }

        public bool AllowInactivateMembers
        {
            get { return this.inactivateMembers; }
            set { this.inactivateMembers = value; }
        }

        public bool HasNewLevels
        {
            get
            {
                // Computed once and kept; later changes to Hierarchys or their levels are not
                // reflected until a new instance is made.
                if (!_hasNewLevels.HasValue)
                {
                    var hasNewLevels = false;
                    foreach (var h in Hierarchys)
                    {
                        // Assignment inside the condition is intended: the flag takes each
                        // hierarchy's value and the loop stops at the first true.
                        if (hasNewLevels = h.HasNewLevels)
                            break;
                    }
                    _hasNewLevels = hasNewLevels;
                }
                return _hasNewLevels.Value;
            }
        }

        public HierarchyCollectionVO Hierarchys
        {
            get { return _hierarchys; }
            set { _hierarchys = value; }
        }

        public bool IsMembersHashUnique
        {
            get
            {
                // Cached on first read; adding members later does not recompute it. Uses string
                // hash codes, which on .NET Core differ between process runs.
                if (!_isMembersHashUnique.HasValue)
                {
                    var hashs = new List<int>();
                    foreach (var m in MembersAll)
                    {
                        var hash = m.getId().GetHashCode();
                        if (hashs.Contains(hash))
                            break;
                        hashs.Add(hash);
                    }
                    // se houve quebra no foreach, os números não serão iguais.
                    _isMembersHashUnique = MembersAll.Count == hashs.Count;
                }
                return _isMembersHashUnique.Value;
            }
        }

        [DataMember]
        public DimensionSharedVO DimensionShared { get; set; }

        /// <summary>
        /// Diz se é dimensão pai
        /// </summary>
        public bool IsMaster
        {
            get
            {
                return DimensionShared != null
                        && DimensionShared.ApplicationDimensionSlaves.Count > 0;
            }
        }
        /// <summary>
        /// Diz se é dimensão filha
        /// </summary>
        public bool IsSlave
        {
            get
            {
                if (DimensionShared == null)
                    return false;
                return DimensionShared.ApplicationMasterCode != null;
            }
        }

        /// <summary>
        /// Mantém um GUID único para a dimensão em todo o ambiente.
        /// Para isso o DW atualiza a dimensão na tabela da dimensão original com base em GUID.
        /// </summary>
        [DataMember]
        public string GUID
        {
            get { return this._guid; }
            set { this._guid = value; }
        }
        [DataMember]
        private string _guid;

        #endregion Properties

        public DimensionVO(TimeDimensionDetailVO timeDetail = null)
        {
            setAttributes(new List<AttributeVO>());
            setTimeDivisions(new ArrayList());
            setMembers(new List<MemberVO>());
            setHierarchy(new HierarchyVO());
            this.Hierarchys = new HierarchyCollectionVO();
            this.MembersAll = new List<MemberVO>();
            this.DimensionShared = new DimensionSharedVO();

            if (timeDetail != null)
                this.TimeDetail = timeDetail;

            setSaved(true);
        }

        public bool hasTimeDivision(string timeDivision)
        {
            foreach (string aux in GetTimeDivisions())
            {
                if (timeDivision == aux)
                    return true;
            }
            return false;
        }

        public static void setMembersIdTimeDimesion(List<MemberVO> members)
        {
            if (members == null)
                return;

            foreach (MemberVO member in members)
            {
                // Only members without an id get one, and only their children are visited; a child
                // of a member that already has an id keeps no generated id.
                if (string.IsNullOrEmpty(member.getId()))
                {
                    member.setId(generateMemberId(member));
                    setMembersIdTimeDimesion(member.ChildMembers);
                }
            }
        }

        private static String generateMemberId(MemberVO member)
        {
            if (member.getParentMember() == null)
                return member.getName();
            else
                return generateMemberId(member.getParentMember()) + "|" + member.getName();
        }

        /// <summary>
        /// Retorna o próximo período em ordem de detalhe baseado no tipo passado.
        /// </summary>
        /// <param name="timePeriodType"></param>
        /// <returns></returns>
        public Administration.TimePeriodType NextTimePeriod(TimePeriodType timePeriodType)
        {
            TimePeriodType next = TimePeriodType.Day;

            // When the given type is the last configured period, that same type is returned; when
            // it is not configured at all, Day is returned.
            for (int i = 0; i < this.TimeDetail.TimePeriods.Count; i++)
            {
                var tp = this.TimeDetail.TimePeriods[i];
                if (timePeriodType == tp.Type)
                {
                    int index = 0;
                    if (i + 1 == this.TimeDetail.TimePeriods.Count)
                        index = i;
                    else
                        index = i + 1;

                    tp = this.TimeDetail.TimePeriods[index];
                    next = tp.Type;
                    break;
                }
            }
            return next;
        }
        /// <summary>
        /// Retorna a primeira folha
        /// </summary>
        /// <returns></returns>
        public MemberVO GetMemberLeafFirst()
        {
            return this.GetMemberLeafFirst(this.Members);
        }

        private MemberVO GetMemberLeafFirst(List<MemberVO> members)
        {
            if (members.Count == 0)
                return null;

            var member = members[0];
            // Descends through the first child at each level; a member with no children is the
            // leaf returned.
            return this.GetMemberLeafFirst(member.ChildMembers) ?? member;
        }
        /// <summary>
        /// Retorna a última folha
        /// </summary>
        /// <returns></returns>
        public MemberVO GetMemberLeafLast()
        {
            return this.GetMemberLeafLast(this.Members);
        }

        private MemberVO GetMemberLeafLast(List<MemberVO> members)
        {
            if (members.Count == 0)
                return null;

            var member = members[members.Count - 1];
            return this.GetMemberLeafLast(member.ChildMembers) ?? member;
        }

        public void setId(String id)
        {
            this.id = id;
        }
        public void setName(String name)
        {
            this.name = name;
        }
        public void setType(String type)
        {
            this.type = type;
        }
        public void setDescription(String description)
        {
            this.description = description;
        }
        public void setBuilt(bool built)
        {
            this.built = built;
        }
        public void setAttributes(List<AttributeVO> attributes)
        {
            this.attributes = attributes;
        }
        public void setTimeDivisions(ArrayList timeDivisions)
        {
            this.timeDivisions = timeDivisions;
        }
        public void setMembers(List<MemberVO> members)
        {
            this.members = members;
        }
        public void setDelete(bool delete)
        {
            this.delete = delete;
        }
        public void setSaved(bool saved)
        {
            this.saved = saved;
        }
        public void setUpdatedMember(bool updatedMember)
        {
            this.updatedMember = updatedMember;
        }
        public void setRemovable(bool removable)
        {
            this.removable = removable;
        }
        public void setInitialMonth(int initialMonth)
        {
            this.initialMonth = initialMonth;
        }
        public void setInitialYear(int initialYear)
        {
            this.initialYear = initialYear;
        }
        public void setInitialPeriod(String initialPeriod)
        {
            this.initialPeriod = initialPeriod;
        }
        public void setUniqueMemberNames(bool uniqueMemberNames)
        {
            this.uniqueMemberNames = uniqueMemberNames;
        }
        public void setXML(XMLVO xml)
        {
            this.xml = xml;
        }
        public void setHierarchy(HierarchyVO @hierarchy)
        {
            this.hierarchy = @hierarchy;
        }
        public void SetIdentity(int _identity)
        {
            this.identity = _identity;
        }

        public String getId()
        {
            return id;
        }
        public String getName()
        {
            return name;
        }
        public String getType()
        {
            return type;
        }
        public String getDescription()
        {
            return description;
        }
        public bool getBuilt()
        {
            return built;
        }
        public List<AttributeVO> getAttributes()
        {
            return attributes;
        }
        public List<String> GetTimeDivisions()
        {
            var ret = new List<string>();
            foreach (var timeDivision in this.timeDivisions)
                ret.Add(timeDivision.ToString());
            return ret;
        }
        public bool getDelete()
        {
            return delete;
        }
        public bool getSaved()
        {
            return saved;
        }
        public bool isSaved()
        {
            return saved;
        }
        public bool getUpdatedMember()
        {
            return updatedMember;
        }
        public bool isRemovable()
        {
            return removable;
        }
        public int getInitialMonth()
        {
            return initialMonth;
        }
        public int getInitialYear()
        {
            return initialYear;
        }
        public String getInitialPeriod()
        {
            return initialPeriod;
        }
        public bool getUniqueMemberNames()
        {
            return uniqueMemberNames;
        }
        public XMLVO getXML()
        {
            return xml;
        }
        public static string getTypeTime()
        {
            return typeTime;
        }
        public static string getTypeAccount()
        {
            return typeAccount;
        }
        public static string getTypeScenario()
        {
            return typeScenario;
        }
        public static string getTypeOther()
        {
            return typeOther;
        }
        public static string getTypeEntity()
        {
            return typeEntity;
        }
        public HierarchyVO getHierarchy()
        {
            if (this.Hierarchys.Count > 0)
                return this.Hierarchys[0];
            return this.hierarchy;
        }

        /// <summary>
        /// Method to return a member given its name. 
        /// </summary>
        /// <param name="members">List of members to be searched</param>
        /// <param name="memberName">The name of the member</param>
        /// <returns>A MemberVO </returns>
        public static MemberVO getMemberByMemberName(List<MemberVO> members, String memberName)
        {
            if (members == null)
                return null;

            MemberVO submember = null;

            foreach (var member in members)
            {
                if (memberName == member.getName())
                    return member;

                submember = getMemberByMemberName(member.ChildMembers, memberName);

                if (submember != null)
                    return submember;
            }

            return null;
        }

        public int getMaxLevelNumber()
        {
            return getMaxLevelNumber(this.Members);
        }

        /// <summary>
        /// A flat list gives 1, each nested level adds 1, and an empty list gives 0.
        /// </summary>
        public static int getMaxLevelNumber(List<MemberVO> members)
        {
            int maxLevel = 0;
            int actualLevel = 0;

            foreach (MemberVO member in members)
            {
                actualLevel = getMaxLevelNumber(member.ChildMembers) + 1;
                if (maxLevel < actualLevel)
                    maxLevel = actualLevel;
            }

            return maxLevel;
        }

        /// <summary>
        /// Retorna o número máximo de níveis da dimensão, contando apenas os membros construídos, não atualizados e não excluídos.
        /// </summary>
        /// <param name="members"></param>
        /// <returns></returns>
        public static int GetMaxLevelNumberBuild(List<MemberVO> members)
        {
            var maxLevel = 0;
            var actualLevel = 0;

            foreach (MemberVO member in members)
            {
                // Members that are unbuilt, updated or deleted add no level, but their built
                // descendants are still counted.
                actualLevel = GetMaxLevelNumberBuild(member.ChildMembers) + (member.getBuilt() && !member.Update && !member.getDelete() ? 1 : 0);
                if (maxLevel < actualLevel)
                    maxLevel = actualLevel;
            }

            return maxLevel;
        }

        #region Cache em memória de membros por IDUnico
        /// <summary>
        /// Caches are not serialized, so after deserialization they are null; the Has* methods
        /// recreate them before any Get or Add is called.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, MemberVO> _cacheUniqueID = new Dictionary<string, MemberVO>();
        [NonSerialized]
        private Dictionary<string, MemberVO> _cacheID = new Dictionary<string, MemberVO>();

        public void CleanCache()
        {
            lock (_locker)
            {
                _cacheUniqueID = new Dictionary<string, MemberVO>();
                _cacheID = new Dictionary<string, MemberVO>();
            }
        }

        private bool HasCacheMemberUniqueID(string uniqueID)
        {
            lock (_locker)
            {
                if (string.IsNullOrEmpty(uniqueID))
                    return false;

                // Get and Add assume this dictionary exists, so each lookup must call this check
                // first.
                if (this._cacheUniqueID == null)
                    this._cacheUniqueID = new Dictionary<string, MemberVO>();

                return this._cacheUniqueID.ContainsKey(uniqueID);
            }
        }

        private MemberVO GetCacheMemberUniqueID(string uniqueID)
        {
            lock (_locker)
            {
                if (this._cacheUniqueID.ContainsKey(uniqueID))
                    return this._cacheUniqueID[uniqueID];

                return null;
            }
        }

        private void AddCacheMemberUniqueID(string uniqueID, MemberVO member)
        {
            lock (_locker)
            {
                if (string.IsNullOrEmpty(uniqueID))
                    return;

                if (!this._cacheUniqueID.ContainsKey(uniqueID))
                {
                    this._cacheUniqueID.Add(uniqueID, member);
                }
            }
        }

        private bool HasCacheMemberID(string id)
        {
            lock (_locker)
            {
                if (string.IsNullOrEmpty(id))
                    return false;

                if (this._cacheID == null)
                    this._cacheID = new Dictionary<string, MemberVO>();

                return this._cacheID.ContainsKey(id);
            }
        }

        private MemberVO GetCacheMemberID(string id)
        {
            lock (_locker)
            {
                if (this._cacheID.ContainsKey(id))
                    return this._cacheID[id];

                return null;
            }
        }

        private void AddCacheMemberID(string id, MemberVO member)
        {
            lock (_locker)
            {
                if (string.IsNullOrEmpty(id))
                    return;

                if (!this._cacheID.ContainsKey(id))
                {
                    this._cacheID.Add(id, member);
                }
            }
        }
        #endregion Cache em memória de membros por IDUnico

        public Dictionary<int, MemberVO> RetrieveDictionary()
        {
            return this.CreateDictionaryInternal();
        }

        private Dictionary<int, MemberVO> CreateDictionaryInternal()
        {
            var dict = new Dictionary<int, MemberVO>();

            var members = this.MembersAll;

            for (int i = 0; i < members.Count; i++)
            {
                var member = members[i];
                var id = member.IdInInt;
                // Members sharing the same IdInInt keep only the first one met in MembersAll.
                if (!dict.ContainsKey(id))
                    dict.Add(id, member);
            }

            return dict;
        }

        /// <summary>
        /// Method to return a member given its name. 
        /// </summary>
        /// <param name="members">List of members to be searched</param>
        /// <param name="memberName">The name of the member</param>
        /// <returns>A MemberVO </returns>
        public static MemberVO getMemberByName(List<MemberVO> members, String memberName)
        {
            if (members == null)
                return null;

            MemberVO submember = null;

            foreach (var member in members)
            {
                if (memberName == member.getName())
                    return member;

                submember = getMemberByName(member.ChildMembers, memberName);

                if (submember != null)
                    return submember;
            }

            return null;
        }

        public MemberVO getMemberById(string id)
        {
            // Misses are cached too: a null result is stored under the id, so a member added later
            // is not found until CleanCache or BuildDimensionMembers replaces the cache.
            if (this.HasCacheMemberID(id))
                return this.GetCacheMemberID(id);

            // canDeep is false, so only the flat MembersAll list is scanned; it must already hold
            // every member for ids below the top level to be found.
            var member = getMemberById(MembersAll, id, false);
            AddCacheMemberID(id, member);
            return member;
        }

        /// <summary>
        /// Retorna um membro da coleção de Members armazenada no _membersAll levando em consideração a hierarquia.
        /// </summary>
        /// <param name="id">ID do membro</param>
        /// <param name="hierarchyCode">Código da hierarquia, caso seja dimensão single hierarchy, este irá ser ignorado e utilizado o Code da hierarquia do objeto.</param>
        /// <returns></returns>
        public MemberVO GetMemberById(string id, int? hierarchyCode)
        {
            // The id cache is keyed by id alone, so a member cached from one hierarchy is returned
            // for any hierarchyCode passed afterwards.
            if (this.HasCacheMemberID(id))
                return this.GetCacheMemberID(id);

            var hierarchy = hierarchyCode.HasValue ? this.Hierarchys.GetHierarchyCode(hierarchyCode.Value) : null;
            // An unknown hierarchy code, or a dimension with one hierarchy, falls back to the
            // dimension-wide lookup and its cache.
            if (hierarchy == null || this.Hierarchys.Count == 1)
                return this.getMemberById(id);

            return getMemberById(hierarchy != null ? hierarchy.MembersAll : this.MembersAll, id, false);
        }

        public static MemberVO getMemberById(List<MemberVO> members, string id, bool canDeep = true)
        {
            if (members == null)
                return null;

            foreach (var member in members)
            {
                // Depth-first: a member's whole subtree is searched before its next sibling.
                if (member.getId() == id)
                    return member;
                else if (canDeep)
                {
                    var canditate = DimensionVO.getMemberById(member.ChildMembers, id, canDeep);
                    if (canditate != null)
                        return canditate;
                }
            }

            return null;
        }

        public static MemberVO getLeafTimeMemberBetweenDates(List<MemberVO> members, DateTime start, DateTime end)
        {
            if (members == null)
                return null;

            foreach (var member in members)
            {
                if (member.HasChildren)
                {
                    // A parent is never returned itself; the first leaf in tree order whose dates
                    // lie inside the range is.
                    var childMember = getLeafTimeMemberBetweenDates(member.ChildMembers, start, end);
                    if (childMember != null)
                        return childMember;
                    continue;
                }

                if (member.TimeDimensionStartDate >= start &&
                    member.TimeDimensionEndDate <= end)
                {
                    return member;
                }
            }

            return null;
        }

        /// <summary>
        /// Method to verify if a given member has children
        /// </summary>
        /// <param name="cube">The cube containing the dimension and member</param>
        /// <param name="memberUniqueId">the member unique id</param>
        /// <returns>TRUE if the member is not leaf. FALSE otherwise. NULL if member or dimension are missing</returns>
        public static bool? memberHasChild(CubeVO cube, string memberUniqueId)
        {
            // This suffix check is case-sensitive, unlike the one in the instance lookup.
            if (memberUniqueId.EndsWith(".DATAMEMBER"))
                return false;

            MemberVO m = getMemberByUniqueId(cube, memberUniqueId);

            if (m != null)
                return m.ChildMembers.Count > 0;

            return null;
        }

        /// <summary>
        /// Method to return a member given its UniqueID. 
        /// </summary>
        /// <param name="cube">The cube containing the dimension</param>
        /// <param name="memberUniqueId">The UniqueID of the member</param>
        /// <returns>A MemberVO </returns>
        public static MemberVO getMemberByUniqueId(CubeVO cube, String memberUniqueId)
        {
            return getMemberByUniqueId(cube, memberUniqueId, false);
        }

        public static MemberVO getMemberByUniqueId(CubeVO cube, String memberUniqueId, bool findDataMember)
        {
            System.Text.RegularExpressions.Match dim = System.Text.RegularExpressions.Regex.Match(memberUniqueId, "\\[(?<dimension>(\\w|\\s)+)\\]\\.\\[(?<hierarchy>(\\w|\\s)+)\\]\\.(?<uniqueId>\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\](\\.\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\])*)(?<hierarchyDatamember>\\.DataMember)?");

            if (dim.Success && cube != null)
            {
                DimensionVO realDim = cube.getDimensionByName(dim.Groups["dimension"].Value);

                if (realDim != null)
                    return realDim.getMemberByUniqueId(memberUniqueId, findDataMember);
            }

            return null;
        }

        public HierarchyVO GetHierarchyByUniqueId(string uniqueId)
        {
            var dim = System.Text.RegularExpressions.Regex.Match(uniqueId, "\\[(?<dimension>(\\w|\\s)+)\\]\\.\\[(?<hierarchy>(\\w|\\s)+)\\]\\.(?<uniqueId>\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\](\\.\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\])*)(?<hierarchyDatamember>\\.DataMember)?");
            if (dim.Success)
            {
                var hierarchy = this.Hierarchys[dim.Groups["hierarchy"].Value];
                if (hierarchy != null)
                {
                    return hierarchy;
                }
            }
            return null;
        }

        public MemberVO getMemberByUniqueId(String uniqueId)
        {
            return this.getMemberByUniqueId(uniqueId, false);
        }

        public MemberVO getMemberByUniqueId(string uniqueId, bool findDataMember)
        {
            if (string.IsNullOrEmpty(uniqueId))
                return null;

            // Verificar se a propriedade está coerente com o que está na string.
            if (uniqueId.ToUpper().EndsWith(".DATAMEMBER") && !findDataMember)
                return null;

            if (this.HasCacheMemberUniqueID(uniqueId))
                return this.GetCacheMemberUniqueID(uniqueId);

            System.Text.RegularExpressions.MatchCollection matches = null;

            // Single-hierarchy form "[Dim].[Dim].&[id]": the hierarchy name must repeat the
            // dimension name and the member is looked up by the id inside the brackets, bypassing
            // the path walk and the unique-id cache.
            var single = System.Text.RegularExpressions.Regex.Match(uniqueId, "\\[(?<dimension>(\\w|\\s)+)\\]\\.\\[(?<hierarchy>\\k<dimension>)\\]\\.&(?<id>\\[(\\w|\\s|\\.|/|%|-|\\(|\\))+\\])");
            if (single.Success)
            {
                return this.getMemberById(single.Groups["id"].ToString().Trim('[', ']'));
            }

            var dim = System.Text.RegularExpressions.Regex.Match(uniqueId, "\\[(?<dimension>(\\w|\\s)+)\\]\\.\\[(?<hierarchy>(\\w|\\s)+)\\]\\.(?<uniqueId>\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\](\\.\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\])*)(?<hierarchyDatamember>\\.DataMember)?");
            if (dim.Success)
            {
                var hierarchy = this.Hierarchys[dim.Groups["hierarchy"].Value];
                if (hierarchy == null)
                    return null; // Caso a hierarquia não exista, então retorna nulo.
                var children = hierarchy.Members;
                matches = System.Text.RegularExpressions.Regex.Matches(dim.Groups["uniqueId"].Value, "\\[(?<member>(\\w|\\s||\\.|/|%|&|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\~|\\:)+)\\]");
                // With unique member names and only one bracketed segment, the segment is treated
                // as a name (or "&number" id) searched anywhere below the hierarchy's top members,
                // not as a path from the top.
                if (matches.Count == 1 && this.getUniqueMemberNames())
                {
                    if (matches[0].Groups["member"].Value == this.RootMemberName)
                    {
                        var root = hierarchy.MembersAll.Find(m => m.getName() == this.RootMemberName);
                        if (root != null)
                            return root;
                        // The root may not exist as a stored member; a synthetic root is then
                        // built on each call, so callers get a new instance every time.
                        return this.RootMember;
                    }

                    var memberName = matches[0].Groups["member"].Value;
                    int memberIdNumericSingle;
                    if (memberName.StartsWith("&") && int.TryParse(memberName.Substring(1), out memberIdNumericSingle))
                    {
                        var memberById = this.GetMemberById(memberIdNumericSingle.ToString(), hierarchy.Code);
                        if (memberById != null)
                        {
                            AddCacheMemberUniqueID(uniqueId, memberById);
                            return memberById;
                        }
                    }

                    // This result is not added to the unique-id cache, so repeated lookups of the
                    // same name search the tree again.
                    return getMemberByName(children, memberName);
                }
                else
                {
                    MemberVO finalTrueValue = null;
                    bool startedByChildren = false;

                    for (int iM = 0; iM < matches.Count; iM++)
                    {
                        string member = matches[iM].Groups["member"].Value;
                        bool finded = false;

                        //se for o root member e tiver mais de 2, então deve considerar a partir dele
                        if (!startedByChildren && member.TrimEnd() == this.RootMemberName.TrimEnd())
                        {
                            // A leading root-name segment is skipped only when the hierarchy's top
                            // level is not a single member carrying the root name itself; if it
                            // is, the root segment is matched as an ordinary member instead.
                            if (children.Count != 1 || (children.Count == 1 && children[0].getName() != this.RootMemberName.TrimEnd()))
                            {
                                startedByChildren = true;
                                continue;
                            }
                        }

                        // A path of exactly root plus one "&number" segment resolves by numeric id
                        // within the hierarchy; if that id is not found the segment falls through
                        // to a name match.
                        if (startedByChildren && matches.Count == 2)
                        {
                            var memberIdNumeric = matches[1].Groups["member"].Value;
                            int id;
                            if (memberIdNumeric.StartsWith("&") && int.TryParse(memberIdNumeric.Substring(1), out id))
                            {
                                var member2 = this.GetMemberById(id.ToString(), hierarchy.Code);
                                if (member2 != null)
                                {
                                    AddCacheMemberUniqueID(uniqueId, member2);
                                    return member2;
                                }
                            }
                        }

                        //somente uma referência a um membro baseado no id numerico.
                        if (!startedByChildren && matches.Count == 1)
                        {
                            var memberIdNumericSingle = matches[0].Groups["member"].Value;
                            int idSingle;
                            if (memberIdNumericSingle.StartsWith("&") && int.TryParse(memberIdNumericSingle.Substring(1), out idSingle))
                            {
                                var member2Single = this.GetMemberById(idSingle.ToString(), hierarchy.Code);
                                if (member2Single != null)
                                {
                                    AddCacheMemberUniqueID(uniqueId, member2Single);
                                    return member2Single;
                                }
                            }
                        }


                        // Names are compared after trimming trailing spaces on both sides, so "[A
                        // ]" and "[A]" match the same member; the first match at each level wins
                        // when names repeat.
                        foreach (MemberVO mem in children)
                        {
                            if (member.TrimEnd() == mem.getName().TrimEnd())
                            {
                                finalTrueValue = mem;
                                finded = true;
                                break;
                            }
                        }

                        if (finded)
                            children = finalTrueValue.ChildMembers;
                        else
                            return null;
                    }

                    // Only a fully resolved path is cached; an unmatched segment returns null
                    // earlier and nothing is stored, so misses are re-evaluated every time.
                    AddCacheMemberUniqueID(uniqueId, finalTrueValue);

                    return finalTrueValue;
                }
            }
            else
            {
                //Ajuste porque não existe Hierarquia, então existem nomes únicos e ai caso exista uma referência a um built in member fica perdida.
                matches = System.Text.RegularExpressions.Regex.Matches(uniqueId, "\\[(?<member>(\\w|\\s||\\.|/|%|&|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\~|\\:)+)\\]");

                if (matches.Count > 0)
                {
                    MemberVO finalTrueValue = null;
                    List<MemberVO> children = this.MembersAll;
                    bool startedByChildren = false;

                    for (int iM = 0; iM < matches.Count; iM++)
                    {
                        string member = matches[iM].Groups["member"].Value;
                        bool finded = false;

                        //se for o root member, então deve considerar a partir dele
                        if (!startedByChildren && member.TrimEnd() == this.RootMemberName.TrimEnd())
                        {
                            startedByChildren = true;
                            continue;
                        }

                        foreach (MemberVO mem in children)
                        {
                            if (member.TrimEnd() == mem.getName().TrimEnd())
                            {
                                finalTrueValue = mem;
                                finded = true;
                                break;
                            }
                        }

                        if (finded)
                            children = finalTrueValue.ChildMembers;
                        else
                            return null;
                    }

                    return finalTrueValue;
                }
            }
            return null;
        }

        /// <summary>
        /// O método só funciona para o MemberSingle
        /// </summary>
        /// <param name="uniqueID"></param>
        /// <returns></returns>
        public int? GetMemberCode(string uniqueID)
        {
            var single = System.Text.RegularExpressions.Regex.Match(uniqueID, "\\[(?<dimension>(\\w|\\s)+)\\]\\.\\[(?<hierarchy>\\k<dimension>)\\]\\.&(?<id>\\[(\\w|\\s|\\.|/|%|-|\\(|\\))+\\])");
            if (single.Success)
            {
                // The captured id still has its brackets, so they are trimmed before parsing; a
                // non-numeric id here throws rather than returning null.
                return int.Parse(single.Groups["id"].ToString().Trim('[', ']'));
            }
            var dim = System.Text.RegularExpressions.Regex.Match(uniqueID, "\\[(?<dimension>(\\w|\\s)+)\\]\\.\\[(?<hierarchy>(\\w|\\s)+)\\]\\.(?<uniqueId>\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\](\\.\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\])*)(?<hierarchyDatamember>\\.DataMember)?");
            if (dim.Success)
            {
                var uniqueId = dim.Groups["uniqueId"].Value;
                int id;
                // For "[&123]" the digits are taken from index 2 with length minus 3, dropping
                // "[&" and "]"; a multi-segment path makes TryParse fail and yields null.
                if (uniqueId.StartsWith("[&") && int.TryParse(uniqueId.Substring(2, uniqueId.Length - 3), out id))
                {
                    return id;
                }
            }
            return null;
        }

        public bool isAccount()
        {
            return getType() == getTypeAccount();
        }

        public bool isTime()
        {
            return getType() == getTypeTime();
        }

        public bool isScenario()
        {
            return getType() == getTypeScenario();
        }

        public bool isEntity()
        {
            return getType() == getTypeEntity();
        }

        public bool isOther()
        {
            return getType() == getTypeOther();
        }

        public MemberVO GetMemberByNameParentId(List<MemberVO> members, string memberId, String memberName, string parentId)
        {
            if (members == null)
                return null;

            MemberVO submember = null;

            foreach (var member in members)
            {
                // Finds a different member with the same name under the same parent, so a member
                // is never matched to itself.
                if (memberName == member.getName() &&
                   (parentId == member.ParentId && memberId != member.getId()))
                    return member;

                submember = this.GetMemberByNameParentId(member.ChildMembers, memberId, memberName, parentId);

                if (submember != null)
                    return submember;
            }

            return null;
        }

        private int GetMembersCount(List<MemberVO> members)
        {
            var count = members.Count;
            foreach (var member in members)
                count += this.GetMembersCount(member.ChildMembers);
            return count;
        }

        public List<MemberVO> GetMembersAll()
        {
            var buffer = new List<MemberVO>();
            this.GetMembersAll(buffer, this.Members);
            return buffer;
        }

        private void GetMembersAll(List<MemberVO> buffer, List<MemberVO> members)
        {
            foreach (var member in members)
            {
                // A member reachable under several parents is listed once, at its first position
                // in tree order.
                if (!buffer.Contains(member))
                    buffer.Add(member);

                var actualMembers = member.ChildMembers;

                if (actualMembers.Count > 0)
                    this.GetMembersAll(buffer, actualMembers);
            }
        }

        public AttributeVO GetAttributeById(string attributeID)
        {
            foreach (var attribute in this.getAttributes())
            {
                if (attribute.getId() == attributeID)
                    return attribute;
            }

            return null;
        }

        public AttributeVO GetAttributeByType(attributeTypes type)
        {
            foreach (var attribute in this.getAttributes())
            {
                if (attribute.getAttributeType() == type)
                    return attribute;
            }

            return null;
        }

        public AttributeVO GetAttributeByName(string attributeName)
        {
            foreach (var attribute in this.getAttributes())
            {
                if (attribute.getName() == attributeName)
                    return attribute;
            }

            return null;
        }

        public AttributeVO GetAttributeByUniqueId(string attributeUniqueId)
        {
            var dim = System.Text.RegularExpressions.Regex.Match(attributeUniqueId, "(?<parameterDimensionAttributeValue>(?<dimensionItem>\\[(\\w|\\s)+\\])\\.\\[(?<groupDimensionAttribute>(\\w|\\s|\\||\\.|/|%|-|–|\\(|\\)|\\$|\\+|\\,|\\&|\\~|\\:|@|\\?)+)\\])");
            if (dim.Success)
            {
                var attribute = GetAttributeByName(dim.Groups["groupDimensionAttribute"].Value);
                if (attribute != null)
                    return attribute;
            }

            return null;
        }

        #region Static Methods

        /// <summary>
        /// Busca todos os membros de uma lista de membros e seus respectivos descendentes.
        /// </summary>
        /// <param name="members"></param>
        /// <param name="memberList"></param>
        public static void GetMembersInList(List<MemberVO> members, ref List<MemberVO> memberList)
        {
            if (members == null || memberList == null)
                return;
            foreach (MemberVO member in members)
            {
                // No duplicate check here, so a member under several parents is added once per
                // occurrence.
                memberList.Add(member);
                GetMembersInList(member.ChildMembers, ref memberList);
            }
        }
        #endregion

        public void Load()
        {
            this.BuildDimensionMembers();
        }

        /// <summary>
        /// Método para construir os membros da dimensão e de todas as hierarquias.
        /// </summary>
        public void BuildDimensionMembers()
        {
            // Rebuilds every parent/child link from Hierarchys.ParentChildMembers and each
            // hierarchy's root ids; MembersAll must hold unique Ids or the dictionary Add throws.
            var dimension = this;
            var MemberIdAll = new Dictionary<string, MemberVO>();

            foreach (var m in dimension.MembersAll)
            {
                MemberIdAll.Add(m.Id, m);
            }

            foreach (var member in dimension.MembersAll)
            {
                if (member.Parents == null)
                    member.Parents = new List<MemberVO>();
                else
                    member.Parents.Clear();

                // Parents gets one slot per hierarchy, indexed by hierarchy position; a slot stays
                // null for roots and for hierarchies the member is not in.
                for (int i = 0; i < dimension.Hierarchys.Count; i++)
                    member.Parents.Add(null);

                // Children are cleared and refilled from the id map; child ids with no matching
                // member in MembersAll are skipped silently.
                member.ChildMembers.Clear();
                if (dimension.Hierarchys.ParentChildMembers.ContainsKey(member.Id))
                    foreach (var idChild in dimension.Hierarchys.ParentChildMembers[member.Id])
                    {
                        if (MemberIdAll.ContainsKey(idChild))
                        {
                            var child = MemberIdAll[idChild];
                            if (child != null)
                                member.ChildMembers.Add(child);
                        }
                    }
            }

            for (int i = 0; i < dimension.Hierarchys.Count; i++)
            {
                var hierarchy = dimension.Hierarchys[i];
                hierarchy.Members = new List<MemberVO>();
                foreach (var idRoot in hierarchy.GetMembersRootID())
                {
                    if (MemberIdAll.ContainsKey(idRoot))
                    {
                        var root = MemberIdAll[idRoot];
                        if (root != null)
                        {
                            hierarchy.Members.Add(root);
                            // Parents are set only by walking down from roots, so a member
                            // unreachable from any root keeps all slots null for that hierarchy.
                            UpdateMemberHierarchyParent(root, i);
                        }
                    }
                }
                hierarchy.Rebuild();
            }

            lock (_locker)
            {
                // The freshly built id map replaces the id cache, so getMemberById hits it
                // directly afterwards; the unique-id cache is left as it was.
                this._cacheID = MemberIdAll;
            }
        }

        private void UpdateMemberHierarchyParent(MemberVO member, int index)
        {
            foreach (var child in member.ChildMembers)
            {
                // If a member appears under more than one parent in the same hierarchy, the last
                // parent walked overwrites this slot.
                child.Parents[index] = member;
                UpdateMemberHierarchyParent(child, index);
            }
        }

        #region Nomes de Tabelas
        /// <summary>
        /// Retorna o nome da tabela da dimensão no banco de dados armazenada no datawarehouse.
        /// </summary>
        /// <returns></returns>
        public string dimensionTableName()
        {
            return DimensionVO.dimensionTableName(this.ApplicationCode, this.getId());
        }

        public static string dimensionTableName(int applicationCode, string dimensionId)
        {
            return "d_" + dimensionId + "_app" + applicationCode;
        }

        /// <summary>
        /// Método para recuperar o nome da View Filha no banco de dados
        /// </summary>
        /// <param name="hierarchy"></param>
        /// <returns></returns>
        public string GetDimensionViewChildrenName(HierarchyVO hierarchy)
        {
            return DimensionVO.GetDimensionViewChildrenName(this.ApplicationCode, this.getId(), hierarchy.IsDefault ? string.Empty : hierarchy.Code.ToString());
        }

        /// <summary>
        /// Retorna o nome da View Filha, sufixo _children, no banco de dados
        /// </summary>
        /// <param name="applicationCode"></param>
        /// <param name="dimensionId"></param>
        /// <param name="hierarchyCode"></param>
        /// <returns></returns>
        public static string GetDimensionViewChildrenName(int applicationCode, string dimensionId, string hierarchyCode)
        {
            // The default hierarchy gets no suffix; otherwise e.g. "vw_acc_app3_children_h2".
            return "vw_" + dimensionId + "_app" + applicationCode + "_children" + (String.IsNullOrEmpty(hierarchyCode) ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        /// <summary>
        /// Método para recuperar o nome da Tabela que contém os dados dos membros da dimensão na ordem da relação PAI FILHO no banco de dados
        /// </summary>
        /// <param name="hierarchyCode"></param>
        /// <returns></returns>
        public string GetDimensionTableParentChildName(int? hierarchyCode = null)
        {
            return GetDimensionTableParentChildName(this.ApplicationCode, this.getId(), hierarchyCode);
        }

        /// <summary>
        /// Método para recuperar o nome da Tabela que contém os dados dos membros da dimensão na ordem da relação PAI FILHO no banco de dados
        /// </summary>
        /// <param name="applicationCode"></param>
        /// <param name="dimensionId"></param>
        /// <param name="hierarchyCode"></param>
        /// <returns></returns>
        public static string GetDimensionTableParentChildName(int applicationCode, string dimensionId, int? hierarchyCode)
        {
            // Hierarchy code 0 and null both give the name without suffix, e.g. dimension "acc",
            // app 3, code 2 gives "dpc_acc_app3_h2".
            return String.Format("dpc_{0}_app{1}{2}", dimensionId, applicationCode, hierarchyCode.HasValue && hierarchyCode.Value != 0 ? string.Format("_h{0}", hierarchyCode.Value) : string.Empty);
        }

        /// <summary>
        /// Método para recuperar o nome da View que contém a ordem correta da dimensão para ser utilizado No SSAS, sufixo _list_hierarchy, no banco de dados
        /// </summary>
        /// <returns></returns>
        public string GetDimensionViewParentChildListHierarchyName()
        {
            return GetDimensionViewParentChildListHierarchyName(this.ApplicationCode, this.getId());
        }

        /// <summary>
        /// Método para recuperar o nome da View que contém a ordem correta da dimensão para ser utilizado No SSAS, sufixo _list_hierarchy, no banco de dados
        /// </summary>
        /// <param name="applicationCode"></param>
        /// <param name="dimensionId"></param>
        /// <returns></returns>
        public static string GetDimensionViewParentChildListHierarchyName(int applicationCode, string dimensionId)
        {
            return String.Format("vw_d_{0}_app{1}_list_hierarchy", dimensionId, applicationCode);
        }

        /// <summary>
        /// Método para recuperar o nome da View que contém o Level da dimensão para ser utilizado No SSAS, sufixo _level_hierarchy, no banco de dados
        /// </summary>
        /// <returns></returns>
        public string GetDimensionViewParentChildLevelHierarchyName()
        {
            return GetDimensionViewParentChildLevelHierarchyName(this.ApplicationCode, this.getId());
        }

        /// <summary>
        /// Método para recuperar o nome da View que contém o Level da dimensão para ser utilizado No SSAS, sufixo _level_hierarchy, no banco de dados
        /// </summary>
        /// <param name="applicationCode"></param>
        /// <param name="dimensionId"></param>
        /// <returns></returns>
        public static string GetDimensionViewParentChildLevelHierarchyName(int applicationCode, string dimensionId)
        {
            return String.Format("vw_d_{0}_app{1}_level_hierarchy", dimensionId, applicationCode);
        }

        /// <summary>
        /// Método para recuperar o nome da View que contém o relacionamento de todos os filhos da dimensão sem o parent, disponibilizada especificamente para o SSAS, sufixo _children_hierarchy, no banco de dados.
        /// </summary>
        /// <returns></returns>
        public string GetDimensionViewParentChildChildrenHierarchyName()
        {
            return GetDimensionViewParentChildChildrenHierarchyName(this.ApplicationCode, this.getId());
        }

        /// <summary>
        /// Método para recuperar o nome da View que contém o relacionamento de todos os filhos da dimensão sem o parent, disponibilizada especificamente para o SSAS, sufixo _children_hierarchy, no banco de dados.
        /// </summary>
        /// <param name="applicationCode"></param>
        /// <param name="dimensionId"></param>
        /// <returns></returns>
        public static string GetDimensionViewParentChildChildrenHierarchyName(int applicationCode, string dimensionId)
        {
            return String.Format("vw_d_{0}_app{1}_children_hierarchy", dimensionId, applicationCode);
        }

        /// <summary>
        /// Método para recuperar o nome da Tabela que contém o relacionamento de todos os filhos da dimensão sem o parent, disponibilizada especificamente para o SSAS, sufixo _children_hierarchy, no banco de dados.
        /// </summary>
        /// <returns></returns>
        public string GetDimensionTableParentChildChildrenHierarchyName()
        {
            return GetDimensionTableParentChildChildrenHierarchyName(this.ApplicationCode, this.getId());
        }

        /// <summary>
        /// Método para recuperar o nome da Tabela que contém o relacionamento de todos os filhos da dimensão sem o parent, disponibilizada especificamente para o SSAS, sufixo _children_hierarchy, no banco de dados.
        /// </summary>
        /// <param name="applicationCode"></param>
        /// <param name="dimensionId"></param>
        /// <returns></returns>
        public static string GetDimensionTableParentChildChildrenHierarchyName(int applicationCode, string dimensionId)
        {
            return String.Format("d_{0}_app{1}_children_hierarchy", dimensionId, applicationCode);
        }

        /// <summary>
        /// Método para recuperar o nome da View que contém as informações dos registros que sofreram alterações na dimensão, sufixo _signal_hierarchy, no banco de dados.
        /// </summary>
        /// <returns></returns>
        public string GetDimensionViewParentChildSignalHierarchyName()
        {
            return GetDimensionViewParentChildSignalHierarchyName(this.ApplicationCode, this.getId());
        }

        /// <summary>
        /// Método para recuperar o nome da View que contém as informações dos registros que sofreram alterações na dimensão, sufixo _signal_hierarchy, no banco de dados.
        /// </summary>
        /// <param name="applicationCode"></param>
        /// <param name="dimensionId"></param>
        /// <returns></returns>
        public static string GetDimensionViewParentChildSignalHierarchyName(int applicationCode, string dimensionId)
        {
            return String.Format("vw_d_{0}_app{1}_signal_hierarchy", dimensionId, applicationCode);
        }

        /// <summary>
        /// Método para recuperar o nome da Tabela que contém as informações dos registros que sofreram alterações na dimensão, sufixo _diff de acordo com a hierarquia, no banco de dados.
        /// </summary>
        /// <param name="hierarchy"></param>
        /// <returns></returns>
        public static string GetDimensionTableDiffName(int applicationCode, string dimensionId, HierarchyVO hierarchy)
        {
            return String.Format("{0}_diff{1}", DimensionVO.dimensionTableName(applicationCode, dimensionId), hierarchy.IsDefault ? string.Empty : string.Format("_h{0}", hierarchy.Code));
        }

        /// <summary>
        /// Método para recuperar o nome da Tabela que contém as informações dos registros que sofreram alterações na dimensão, sufixo _diff de acordo com a hierarquia, no banco de dados.
        /// </summary>
        /// <param name="hierarchy"></param>
        /// <returns></returns>
        public string GetDimensionTableDiffName(HierarchyVO hierarchy)
        {
            return DimensionVO.GetDimensionTableDiffName(this.ApplicationCode, this.getId(), hierarchy);
        }
        #endregion Nomes de Tabelas

        #region Nomes de Campos

        /// <summary>
        /// Método para retornar o nome do campo que indica que ira ocorrer alteração em determinado registro, utilizado no campo de flag de diff e no campo de ativo.
        /// Geralmente o aggregation_signal_l0 ou o aggregation_signal_l0_h1.
        /// </summary>
        /// <param name="hierarchyCode"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static string GetFieldAggregationSignal(int hierarchyCode, int level)
        {
            // Level 1 of hierarchy 2 gives "aggregation_signal_l1_h2"; hierarchy 0 drops the
            // suffix.
            return String.Format("{0}{1}", DimensionVO.fieldAggregationSignal(level), hierarchyCode == 0 ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        /// <summary>
        /// Método para retornar o nome do campo que indica que ira ocorrer alteração em determinado registro.
        /// Geralmente o aggregation_signal_l.
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static string fieldAggregationSignal(int level)
        {
            return "aggregation_signal_l" + level;
        }
        /// <summary>
        /// Retorna o nome do campo pelo Level, geralmente é o id + "_l" + level;
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public string GetFieldDimensionLevel(int hierarchyCode, int level)
        {
            return String.Format("{0}{1}", fieldDimensionLevel(level), hierarchyCode == 0 ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        /// <summary>
        /// Retorna o nome do campo pelo Level, geralmente é o id + "_l" + level;
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public string fieldDimensionLevel(int level)
        {
            return this.getId() + "_l" + level;
        }

        /// <summary>
        /// Nome do id da dimensão, consa iniciando com sk por padrão. Foi separada em método próprio por organizacao na geraçãoo do ddl e em javascript.
        /// </summary>
        /// <returns></returns>
        public string fieldDimensionId()
        {
            return "sk_" + this.getId();
        }

        /// <summary>
        /// Retorna o nome do campo pelo Level, geralmente é o ide="sk_name" + level;
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public string GetFieldDimensionIdLevel(int hierarchyCode, int level)
        {
            return String.Format("{0}{1}", fieldDimensionIdLevel(level), hierarchyCode == 0 ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        /// <summary>
        /// Retorna o nome do campo pelo Level, geralmente é o ide="sk_name" + level;
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public string fieldDimensionIdLevel(int level)
        {
            if (this.isTime())
                return "id_" + this.getId() + "_l" + level;
            else
                return "sk_" + this.getId() + "_l" + level;
        }

        /// <summary>
        /// Retorna o nome do campo pelo Level, geralmente é o ide="prev_id_" + level;
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public string fieldTimeDimensionPrevIdLevel(int level)
        {
            return "prev_id_" + this.getId() + "_l" + level;
        }

        /// <summary>
        /// Retorna o nome do campo pelo Level, geralmente é o ide="next_id_" + level;
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public string GetFieldTimeDimensionNextIdLevel(int level)
        {
            return "next_id_" + this.getId() + "_l" + level;
        }

        /// <summary>
        /// Método utilizado quando for necessário utilizar o fieldAccountType, para facilitar a manutenção criou-se um método em VO para trabalhar o valor lógico passado. Indicação se Level atual faz parte da hierarquia corrente, ideF = read_account.
        /// O método está estático, pois em alguns casos quando a referência do VO não é encontrada, tem o schemaName também que ajuda a conhecer o Id3 até App e o level a partir do Encode.
        /// </summary>
        /// <param name="hierarchyCode"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static string GetFieldAccountType(int hierarchyCode, int level)
        {
            return String.Format("{0}{1}", fieldAccountType(level), hierarchyCode == 0 ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        /// <summary>
        /// Retorna o nome do campo pelo Level, geralmente é o ide="account_type" + level, na versão anterior era baseado no código da hierarquia, agora existem 3 campos distintos e independente da hierarquia.
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static string fieldAccountType(int level)
        {
            return "account_type_l" + level;
        }

        /// <summary>
        /// Retorna o nome do campo de tipo de agregação, foi necessário criar mais um campo para facilitar a agregação no DW e ser separado para cada hierarquia. 
        /// </summary>
        /// <param name="hierarchyCode"></param>
        /// <returns></returns>
        public static string GetFieldAggregationType(int hierarchyCode)
        {
            return String.Format("{0}{1}", AttributeVO.getDefaultAggregationType(), hierarchyCode == 0 ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        /// <summary>
        /// Retorna o nome do campo de marcação de diff e ativo, foi necessário movê-lo para fora da hierarquia. Sendo o valor padrão aggregation_signal.
        /// </summary>
        /// <param name="hierarchyCode"></param>
        /// <returns></returns>
        public static string GetFieldAggregationSignal(int hierarchyCode)
        {
            return String.Format("{0}{1}", DimensionVO.fieldAggregationSignal(), hierarchyCode == 0 ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        /// <summary>
        /// Retorna o nome do campo de marcação de diff e ativo, foi necessário movê-lo para fora da hierarquia.
        /// </summary>
        /// <returns></returns>
        public static string fieldAggregationSignal()
        {
            return "aggregation_signal";
        }

        /// <summary>
        /// Método para recuperar o nome do campo que contém a informação do membro pai no contexto da dimensão, sufixo _h se identificar a hierárquia. Exemplo: sk_parent, sk_parent_h1...
        /// </summary>
        /// <param name="hierarchyCode"></param>
        /// <returns></returns>
        public static string GetParentColumnName(int hierarchyCode)
        {
            return String.Format("sk_parent{0}", hierarchyCode == 0 ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        /// <summary>
        /// Método para recuperar o nome do campo que contém a informação do nível de determinando membro na hierarquia, quando hierarquização, sufixo _h se identificar a hierárquia. Exemplo: level, level_h1...
        /// </summary>
        /// <param name="hierarchyCode"></param>
        /// <returns></returns>
        public static string GetLevelColumnName(int hierarchyCode)
        {
            return String.Format("level{0}", hierarchyCode == 0 ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        public static string GetFlagBelongsColumnName(int hierarchyCode)
        {
            return String.Format("flgBelongs{0}", hierarchyCode == 0 ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        public string GetAlignMembersColumnName(int hierarchyCode, string attributeColumnNameInMaster = "", bool isSlave = false)
        {
            var aligns = this.attributes.FindAll(a => a.getAttributeType() == attributeTypes.ORDER_MEMBERS);

            if (aligns.Count == 0)
                return string.Empty;

            var align = aligns[0];

            // The non-short-circuit & is used, but both sides are plain booleans; the last
            // matching attribute by case-insensitive id wins, otherwise the first ORDER_MEMBERS
            // attribute.
            if (!String.IsNullOrEmpty(attributeColumnNameInMaster) & isSlave)
            {
                foreach (var item in aligns)
                {
                    if (item.Id.ToLower() == attributeColumnNameInMaster.ToLower())
                        align = item;
                }
            }

            return String.Format("{0}{1}", align.Id, hierarchyCode == 0 ? string.Empty : string.Format("_h{0}", hierarchyCode));
        }

        #endregion Nomes de Campos

        #region Identity
        /// <summary>
        /// Gera um novo identity único.
        /// </summary>
        /// <returns></returns>
        public int GenerateIdentity()
        {
            // The counter always advances before use and then skips ids already taken in
            // MembersAll, so a returned value never equals an existing member's id.
            this.identity++;
            while (this.MembersAll.Find(m => m.Id == this.identity.ToString()) != null)
            {
                this.identity++;
            }
            return Identity;
        }

        public void RecalculateIdentityBasedInMembers()
        {
            var members = this.GetMembersAll();
            var num = 0;
            var identity = 0;
            // The counter restarts from the highest numeric id of built members; in a time
            // dimension only leaf members count.
            foreach (var member in members)
            {
                if (int.TryParse(member.Id, out num) && num > identity)
                {
                    if ((this.isTime() && !member.HasChildren) || !this.isTime())
                        if (member.getBuilt())
                            identity = num;
                }
            }
            this.identity = identity;

            foreach (var member in members)
            {
                var isInt = int.TryParse(member.Id, out num);
                // Unbuilt non-time members get a new id only when their id is not numeric; unbuilt
                // time leaves are always renumbered.
                if ((!member.getBuilt() && !isInt && !this.isTime()) || (this.isTime() && !member.HasChildren && !member.getBuilt()))
                {
                    member.Id = this.GenerateIdentity().ToString();
                }
            }
        }
        #endregion
        /// <summary>
        /// Retorna a lista de membros de acordo com o tipo da dimensão.
        /// </summary>
        /// <returns></returns>
        public List<MemberVO> GetMembersAllOrdered()
        {
            if (this.isTime())
                return this.GetMembersAllOrderedTime();
            return this.GetMembersAllOrderedParentChild();
        }

        private List<MemberVO> GetMembersAllOrderedParentChild()
        {
            var buffer = new List<MemberVO>();
            var inserted = new List<int>();
            foreach (var member in this.MembersAll)
            {
                this.InsertMembersAllOrdered(buffer, inserted, member);
            }
            return buffer;
        }

        private void InsertMembersAllOrdered(List<MemberVO> members, List<int> inserted, MemberVO member)
        {
            // Parents are emitted before their children so the list can be loaded in order;
            // members already placed, by IdInInt, are skipped.
            if (inserted.Contains(member.IdInInt))
                return;
            // Verifica o Pai
            foreach (var parent in member.Parents)
            {
                if (parent != null)
                    InsertMembersAllOrdered(members, inserted, parent);
            }

            inserted.Add(member.IdInInt);
            members.Add(member);
        }

        private List<MemberVO> GetMembersAllOrderedTime()
        {
            var buffer = new List<MemberVO>();
            foreach (var member in this.MembersAll)
            {
                this.InsertMembersAllOrdered(buffer, member);
            }
            return buffer;
        }

        private void InsertMembersAllOrdered(List<MemberVO> members, MemberVO member)
        {
            // Verifica o Pai
            foreach (var parent in member.Parents)
            {
                if (parent != null)
                    InsertMembersAllOrdered(members, parent);
            }

            // The time variant checks membership by reference over the whole list, so it is slower
            // on large dimensions than the id-based one.
            if (!members.Contains(member))
                members.Add(member);
        }

        /// <summary>
        /// Retorna o nome da coluna de parent correta, baseado no código de cada hierarquia na dimensão.
        /// </summary>
        /// <param name="hierarchy"></param>
        /// <returns></returns>
        public string GetParentColumn(HierarchyVO hierarchy)
        {
            return DimensionVO.GetParentColumnName(hierarchy.Code);
        }

        public string GetMemberIDFromHash(string memberIDHash)
        {
            foreach (var member in this.MembersAll)
            {
                // Matches the hash text produced by string hashing; when no member matches, the
                // input is returned unchanged.
                if (member.getId().GetHashCode().ToString() == memberIDHash)
                    return member.getId();
            }

            return memberIDHash;
        }
    }
}

/*
 * Holds the serializable model of one cube: its dimensions, cube-level formulas, formula groups,
 * planned-scenario filters and culture, plus caches derived from them and filled lazily. Typed
 * dimensions such as time, account, entity, scenario and employee are found by scanning the
 * dimension list on first request and kept in fields outside the data contract. Display texts come
 * from Message.getApplicationData with the cube's Culture, and several methods compare stored
 * values against those localized texts. Static helpers walk every member tree to collect formulas
 * and order them by position. Table names are built from the application code of the attached
 * XMLVO.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using Torvadex.Torvadex.Resources;
using Torvadex.Torvadex.VO.Consolidation;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Marked for both binary and DataContract serialization; fields without DataMember are left
    /// out of the data contract, so the caches below come back empty after deserialization and are
    /// recomputed on demand.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CubeVO
    {
        #region [PRIVATE]     fields declarations
        [DataMember]
        private string id;
        [DataMember]
        private List<DimensionVO> dimensions;
        [DataMember]
        private List<FormulaVO> formulas; // Formulas do cubo
        [DataMember]
        private List<PlannedScenarioFilterVO> plannedScenarioFilters;
        [DataMember]
        private string culture;
        /// <summary>
        /// Reachable only through the private FormulaGroups property; the public readers hand out
        /// Clone results, and changes go through AddFormulaGroup, EditFormulaGroup and
        /// RemoveFormulaGroup.
        /// </summary>
        [DataMember] private List<FormulaGroupVO> _formulaGroups;

        /// <summary>
        /// The typed dimension fields are caches over the dimension list: updateDefaultDimensions
        /// fills them when the list is set, and the getters fill them lazily. Having no DataMember,
        /// they come back null after deserialization, and the getters then rebuild them.
        /// </summary>
        [NonSerialized]
        private DimensionVO timeDimension;
        [NonSerialized]
        private DimensionVO accountDimension;
        [NonSerialized]
        private DimensionVO entityDimension;
        [NonSerialized]
        private DimensionVO scenarioDimension;
        /// <summary>
        /// Filled only by GetEmployeeDimension, which matches EmployeeDimensionId against dimension
        /// ids.
        /// </summary>
        [NonSerialized]
        private DimensionVO employeeDimension;
        /// <summary>
        /// Unlike the other typed dimensions this one is a DataMember, so a cube read back from a
        /// data contract returns the stored Measures dimension instead of building a new one.
        /// </summary>
        [DataMember]
        private DimensionVO measureDimension;

        [DataMember]
        private bool built;
        [DataMember]
        private bool synchronized;
        [DataMember]
        private bool delete;
        [DataMember]
        public bool EmployeeEnableTransfer { get; set; }
        [DataMember]
        public string EmployeeDimensionId { get; set; }
        [DataMember]
        public List<string> EmployeeTransferDimensionIds { get; set; }
        [DataMember]
        public List<string> EmployeeTransferDimensionRelIds { get; set; }
        [DataMember]
        private XMLVO xml;
        /// <summary>
        /// Last value handed out by nextFormulaCounter; setFormulaCounter overwrites it directly.
        /// </summary>
        [DataMember]
        private int formulaCounter;
        [DataMember]
        private bool autoExecuteFormulas;
        [DataMember]
        private PartitionStorageModeType _writebackPartitionStorageModeType;
        [DataMember]
        private CubeType _cubeType;
        [DataMember]
        private List<CubeContextVO> _cubeContexts;
        /// <summary>
        /// Highest formula code issued so far; GenerateFormulaIdentity increments it and
        /// RecalculateFormulaIdentityBasedInFormulas resets it from the codes already present on
        /// formulas.
        /// </summary>
        [DataMember]
        private int formulaIdentity;
        [DataMember]

        public ConsolidationFeaturesVO ConsolidationFeatures { get; set; }
        [DataMember]
        public FormulaSpecialManagerVO FormulaSpecialManager { get; set; }

        /// <summary>
        /// Cache for DimensionsSort, built on its first read.
        /// </summary>
        [NonSerialized] private List<DimensionVO> _dimensionsSort;
        /// <summary>
        /// Cached localized data type labels read through the DataType properties; null or empty
        /// means not loaded yet.
        /// </summary>
        [NonSerialized]
        public string _dataTypePercentage;
        [NonSerialized]
        public string _dataTypeCurrency;
        [NonSerialized]
        public string _dataTypeNonCurrency;
        [NonSerialized]
        public string _dataTypeDate;
        [NonSerialized]
        public string _dataTypeList;
        [NonSerialized]
        public string _dataTypeText;
        /// <summary>
        /// Null means the check has not run yet; the IsDimensionsHashUnique and IsMembersHashUnique
        /// properties store their result here on first read.
        /// </summary>
        [NonSerialized]
        public bool? _isDimensionsHashUnique;
        [NonSerialized]
        public bool? _isMembersHashUnique;
        /// <summary>
        /// Built from Culture by the CultureInfo property on first read and reused afterwards.
        /// </summary>
        [NonSerialized]
        public CultureInfo _cultureInfo;
        #endregion

        #region [GET/SET PROPERTIES] only properties definitions
        public List<CubeContextVO> CubeContexts
        {
            get { return _cubeContexts; }
            set { _cubeContexts = value; }
        }
        public CubeType CubeType
        {
            get { return _cubeType; }
            set { _cubeType = value; }
        }
        public int ApplicationCode
        {
            // Read from the attached XMLVO on every access, so setXML must have run before this or
            // any table-name method is used.
            get { return getXML().getCodeApplication(); }
        }
        public PartitionStorageModeType WritebackPartitionStorageModeType
        {
            get { return _writebackPartitionStorageModeType; }
            set { _writebackPartitionStorageModeType = value; }
        }
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        
        /// <summary>
        /// Read-only; the value changes only through GenerateFormulaIdentity, SetFormulaIdentity or
        /// RecalculateFormulaIdentityBasedInFormulas.
        /// </summary>
        public int FormulaIdentity
        {
            get { return formulaIdentity; }
        }
        public List<FormulaVO> Formulas
        {
            get { return formulas; }
            set { formulas = value; }
        }
        /// <summary>
        /// Private so callers never receive the stored group objects; GetFormulaGroups and
        /// GetFormulaGroup return clones instead.
        /// </summary>
        private List<FormulaGroupVO> FormulaGroups
        {
            get { return _formulaGroups; }
            set { _formulaGroups = value; }
        }
        public bool Synchronized
        {
            get { return synchronized; }
            set { synchronized = value; }
        }
        public List<PlannedScenarioFilterVO> PlannedScenarioFilters
        {
            get { return plannedScenarioFilters; }
            set { plannedScenarioFilters = value; }
        }
        /// <summary>
        /// True as soon as one filter has a non-empty MemberId; an empty list, or a list of filters
        /// that all have blank member ids, gives false.
        /// </summary>
        public bool hasPlannedScenarioFilters
        {
            get
            {
                foreach (PlannedScenarioFilterVO plannedScenarioFilter in this.PlannedScenarioFilters)
                {
                    if (!String.IsNullOrEmpty(plannedScenarioFilter.MemberId))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        public bool AutoExecuteFormulas
        {
            get { return autoExecuteFormulas; }
            set { autoExecuteFormulas = value; }
        }
        [DataMember]
        public ApplicationType ApplicationType { get; set; }
        /// <summary>
        /// Dimensions in ascending order of member count, built once by a selection sort on first
        /// read and then returned as is.
        /// </summary>
        public List<DimensionVO> DimensionsSort
        {
            get
            {
                if (_dimensionsSort == null)
                {
                    _dimensionsSort = new List<DimensionVO>();

                    Dictionary<string, int> numberMembersDimension = new Dictionary<string, int>();
                    foreach (DimensionVO dimension in this.getDimensions())
                    {
                        // Dictionary.Add throws on a repeated key, so dimension ids must be
                        // distinct for this sort to run.
                        numberMembersDimension.Add(dimension.getId(), dimension.CountMembers);
                    }

                    // Each pass picks the unplaced dimension with the fewest members; because the
                    // test is <=, a tie goes to the later dimension in the list. With A(5), B(2),
                    // C(2) the passes pick C, then B, then A.
                    while (_dimensionsSort.Count != this.getDimensions().Count)
                    {
                        int? lowerValueDimension = null;
                        DimensionVO lowerDimension = null;
                        foreach (DimensionVO dimension in this.getDimensions())
                        {
                            if (!_dimensionsSort.Contains(dimension))
                            {
                                if (!lowerValueDimension.HasValue || (numberMembersDimension[dimension.getId()] <= lowerValueDimension.Value))
                                {
                                    lowerValueDimension = numberMembersDimension[dimension.getId()];
                                    lowerDimension = dimension;
                                }
                            }
                        }
                        // lowerDimension is set on every pass, because a pass runs only while at
                        // least one dimension is still unplaced.
                        _dimensionsSort.Add(lowerDimension);
                    }
                }

                return _dimensionsSort;
            }
        }
        [DataMember]
        public bool UseWriteback { get; set; }
        [DataMember]
        public string ScriptIntegration { get; set; }
        /// <summary>
        /// True when the hash codes of all dimension ids are distinct; computed once and then
        /// cached.
        /// </summary>
        public bool IsDimensionsHashUnique
        {
            get
            {
                if (!_isDimensionsHashUnique.HasValue)
                {
                    List<int> hashes = new List<int>();
                    foreach (DimensionVO dimension in this.getDimensions())
                    {
                        int hashDimension = dimension.getId().GetHashCode();
                        if (hashes.Contains(hashDimension))
                        {
                            // Stopping at the first repeated hash leaves fewer hashes than
                            // dimensions. For three ids hashing to h1, h2, h1 the list holds 2
                            // entries against 3 dimensions, so the result is false.
                            break;
                        }

                        hashes.Add(hashDimension);
                    }
                    _isDimensionsHashUnique = this.getDimensions().Count == hashes.Count;
                }

                return _isDimensionsHashUnique.Value;
            }
        }
        public bool IsMembersHashUnique
        {
            get
            {
                if (!_isMembersHashUnique.HasValue)
                {
                    // Starts from true and turns false at the first dimension whose own
                    // IsMembersHashUnique is false; with no dimensions it stays true.
                    _isMembersHashUnique = true;
                    foreach (DimensionVO dimension in getDimensions())
                    {
                        if (!dimension.IsMembersHashUnique)
                        {
                            _isMembersHashUnique = false;
                            break;
                        }
                    }
                }

                return _isMembersHashUnique.Value;
            }
        }
        public CultureInfo CultureInfo
        {
            get
            {
                if (_cultureInfo == null)
                {
                    // The CultureInfo constructor throws if Culture is null or not a recognized
                    // culture name.
                    _cultureInfo = new CultureInfo(this.Culture);
                }
                return _cultureInfo;
            }
        }
        [DataMember]
        private string _guid;
        [DataMember]
        public string GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }
        #endregion

        #region [PUBLIC] texts displayed in screen

        #region [ACCOUNT TYPE]
        /// <summary>
        /// Each label in these regions is fetched again on every read, using the current Culture
        /// and a resource key equal to the property name.
        /// </summary>
        public string AccountTypeRevenue
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AccountTypeRevenue");
            }
        }
        public string AccountTypeDriver
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AccountTypeDriver");
            }
        }
        [Obsolete]
        public string AccountTypeIncome
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AccountTypeIncome");
            }
        }
        [Obsolete]
        public string AccountTypeFlow
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AccountTypeFlow");
            }
        }
        public string AccountTypeLiability
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AccountTypeLiability");
            }
        }
        [Obsolete]
        public string AccountTypeBalance
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AccountTypeBalance");
            }
        }
        public string AccountTypeExpense
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AccountTypeExpense");
            }
        }
        public string AccountTypeAsset
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AccountTypeAsset");
            }
        }
        [Obsolete]
        public string AccountTypeStatistical
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AccountTypeStatistical");
            }
        }
        #endregion
        public string ScenarioTypePlanned
        {
            get
            {
                return Message.getApplicationData(this.Culture, "ScenarioTypePlanned");
            }
        }

        public string ScenarioTypeRealized
        {
            get
            {
                return Message.getApplicationData(this.Culture, "ScenarioTypeRealized");
            }
        }
        /// <summary>Data type in percentage</summary>
        public string DataTypePercentage
        {
            get
            {
                // Cached after the first non-empty lookup, so a later Culture change does not
                // refresh it; an empty lookup result is retried on the next read.
                if (string.IsNullOrEmpty(_dataTypePercentage))
                {
                    _dataTypePercentage = Message.getApplicationData(Culture, "dataTypePercentage");
                }
                return _dataTypePercentage;
            }
        }
        /// <summary>Data type in currency</summary>
        public string DataTypeCurrency
        {
            get
            {
                // Same caching rule as DataTypePercentage, and likewise for the other DataType
                // labels below.
                if (string.IsNullOrEmpty(_dataTypeCurrency))
                {
                    _dataTypeCurrency = Message.getApplicationData(Culture, "dataTypeCurrency");
                }
                return _dataTypeCurrency;
            }
        }
        /// <summary>Data type not currency</summary>
        public string DataTypeNonCurrency
        {
            get
            {
                if (string.IsNullOrEmpty(_dataTypeNonCurrency))
                {
                    _dataTypeNonCurrency = Message.getApplicationData(Culture, "dataTypeNonCurrency");
                }
                return _dataTypeNonCurrency;
            }
        }
        /// <summary>Data input type Date</summary>
        public string DataTypeDate
        {
            get
            {
                if (string.IsNullOrEmpty(_dataTypeDate))
                {
                    _dataTypeDate = Message.getApplicationData(Culture, "dataTypeDate");
                }
                return _dataTypeDate;
            }
        }
        /// <summary>Data input type List</summary>
        public string DataTypeList
        {
            get
            {
                if (string.IsNullOrEmpty(_dataTypeList))
                {
                    _dataTypeList = Message.getApplicationData(Culture, "dataTypeList");
                }
                return _dataTypeList;
            }
        }
        /// <summary>Data input type Text</summary>
        public string DataTypeText
        {
            get
            {
                if (string.IsNullOrEmpty(_dataTypeText))
                {
                    _dataTypeText = Message.getApplicationData(Culture, "dataTypeText");
                }
                return _dataTypeText;
            }
        }

        #region [AGGREGATION FUNCTIONS TYPE]
        /// <summary>
        /// AggregationFunctionIsSemiAdditive and ConvertAggregationFunctionToJSCode compare stored
        /// member values against these localized texts.
        /// </summary>
        public string AggregationFunctionAverageOfChildren
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionAverageOfChildren");
            }
        }
        public string AggregationFunctionLastNonEmpty
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionLastNonEmpty");
            }
        }
        public string AggregationFunctionFirstNonEmpty
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionFirstNonEmpty");
            }
        }
        public string AggregationFunctionFirstChild
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionFirstChild");
            }
        }
        public string AggregationFunctionLastChild
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionLastChild");
            }
        }
        public string AggregationFunctionZero
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionZero");
            }
        }
        public string AggregationFunctionSum
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionSum");
            }
        }
        public string AggregationFunctionWeightedAverage
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionWeightedAverage");
            }
        }
        public string AggregationFunctionMaximum
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionMaximum");
            }
        }
        public string AggregationFunctionMinimum
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionMinimum");
            }
        }
        public string AggregationFunctionAverage
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionAverage");
            }
        }
        public string AggregationFunctionAverageNonEmpty
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionAverageNonEmpty");
            }
        }
        public string AggregationFunctionCalculated
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionCalculated");
            }
        }
        public string AggregationFunctionNone
        {
            get
            {
                return Message.getApplicationData(this.Culture, "AggregationFunctionNone");
            }
        }

        public bool AggregationFunctionIsSemiAdditive(MemberVO member)
        {
            // Compares the member's aggregation function against the localized labels of this cube's
            // culture, so the stored value and Culture must use the same language. Any value other
            // than Sum or Weighted Average, including an unknown one, counts as semi-additive; a
            // missing value does not.
            string accountTypeValue = member.GetPropertyValue(AttributeVO.getDefaultAggregationFunction());
            if (accountTypeValue == null)
            {
                return false;
            }
            return accountTypeValue != AggregationFunctionSum && accountTypeValue != AggregationFunctionWeightedAverage;
        }
        #endregion

        #region [MEASURES TYPE]
        /// <summary>
        /// GetDimensionMeasure names its four members with the Quantity, Value, Variance and
        /// Average labels from this region.
        /// </summary>
        public string MeasuresValue
        {
            get
            {
                return Message.getApplicationData(this.Culture, "MeasuresValue");
            }
        }
        public string MesuresAverage
        {
            get
            {
                return Message.getApplicationData(this.Culture, "MesuresAverage");
            }
        }
        public string MeasuresQuantity
        {
            get
            {
                return Message.getApplicationData(this.Culture, "MeasuresQuantity");
            }
        }
        public string MeasuresVariance
        {
            get
            {
                return Message.getApplicationData(this.Culture, "MeasuresVariance");
            }
        }
        public string Measures
        {
            get
            {
                return Message.getApplicationData(this.Culture, "Measures");
            }
        }
        #endregion
        #endregion

        #region [PUBLIC] methods
        public void setId(String id)
        { this.id = id; }
        public void setBuilt(bool built)
        { this.built = built; }
        /// <summary>
        /// Besides storing the list, this refreshes the entity, scenario, time and account
        /// references from it.
        /// </summary>
        public void setDimensions(List<DimensionVO> dimensions)
        {
            this.dimensions = dimensions;
            updateDefaultDimensions();
        }
        /// <summary>
        /// A dimension of each type sets its reference; if two dimensions share a type, the later
        /// one wins, and a type absent from the list leaves the previous reference in place. The
        /// employee and measure references are not touched here.
        /// </summary>
        public void updateDefaultDimensions()
        {
            foreach (DimensionVO dimensionVO in getDimensions())
            {
                if (dimensionVO.getType() == DimensionVO.getTypeEntity())
                {
                    setEntityDimension(dimensionVO);
                }
                else if (dimensionVO.getType() == DimensionVO.getTypeScenario())
                {
                    setScenarioDimension(dimensionVO);
                }
                else if (dimensionVO.getType() == DimensionVO.getTypeTime())
                {
                    setTimeDimension(dimensionVO);
                }
                else if (dimensionVO.getType() == DimensionVO.getTypeAccount())
                {
                    setAccountDimension(dimensionVO);
                }
            }
        }
        public void setAccountDimension(DimensionVO dimension)
        { accountDimension = dimension; }
        public void setScenarioDimension(DimensionVO dimension)
        { scenarioDimension = dimension; }
        public void setEntityDimension(DimensionVO dimension)
        { entityDimension = dimension; }
        public void setTimeDimension(DimensionVO dimension)
        { timeDimension = dimension; }
        public void setDelete(bool delete)
        { this.delete = delete; }
        public void setXML(XMLVO xml)
        { this.xml = xml; }
        public void setFormulaCounter(int counter)
        { this.formulaCounter = counter; }
        public String getId()
        { return this.id; }
        public bool getBuilt()
        { return built; }
        public List<DimensionVO> getDimensions()
        { return this.dimensions; }
        public bool getDelete()
        { return this.delete; }
        public XMLVO getXML()
        { return this.xml; }
        /// <summary>
        /// Returns the cached reference or, if none is set, the first dimension whose isAccount is
        /// true, caching it for later calls; null when no dimension qualifies, in which case the
        /// search repeats on the next call.
        /// </summary>
        public DimensionVO getAccountDimension()
        {
            if (this.accountDimension == null)
            {
                foreach (DimensionVO dimensionVO in getDimensions())
                {
                    if (dimensionVO.isAccount())
                    {
                        this.accountDimension = dimensionVO;
                        break;
                    }
                }
            }
            return this.accountDimension;
        }
        /// <summary>
        /// Same lazy first-match search as getAccountDimension, using isScenario.
        /// </summary>
        public DimensionVO getScenarioDimension()
        {
            if (this.scenarioDimension == null)
            {
                foreach (DimensionVO dimensionVO in getDimensions())
                {
                    if (dimensionVO.isScenario())
                    {
                        this.scenarioDimension = dimensionVO;
                        break;
                    }
                }
            }
            return this.scenarioDimension;
        }
        /// <summary>
        /// Returns null without searching while EmployeeDimensionId is empty. Otherwise returns the
        /// first dimension with that exact id, cached for later calls even if EmployeeDimensionId
        /// changes afterwards.
        /// </summary>
        public DimensionVO GetEmployeeDimension()
        {
            if (this.employeeDimension == null)
            {
                if (string.IsNullOrEmpty(this.EmployeeDimensionId))
                {
                    return null;
                }
                foreach (var dimensionVO in this.getDimensions())
                {
                    if (dimensionVO.getId() == this.EmployeeDimensionId)
                    {
                        this.employeeDimension = dimensionVO;
                        break;
                    }
                }
            }
            return this.employeeDimension;
        }
        /// <summary>
        /// Same lazy first-match search as getAccountDimension, using isEntity.
        /// </summary>
        public DimensionVO getEntityDimension()
        {
            if (this.entityDimension == null)
            {
                foreach (DimensionVO dimensionVO in getDimensions())
                {
                    if (dimensionVO.isEntity())
                    {
                        this.entityDimension = dimensionVO;
                        break;
                    }
                }
            }
            return this.entityDimension;
        }
        /// <summary>
        /// Same lazy first-match search as getAccountDimension, using isTime.
        /// </summary>
        public DimensionVO getTimeDimension()
        {
            if (this.timeDimension == null)
            {
                foreach (DimensionVO dimensionVO in getDimensions())
                {
                    if (dimensionVO.isTime())
                    {
                        this.timeDimension = dimensionVO;
                        break;
                    }
                }
            }
            return this.timeDimension;
        }
        public int getFormulaCounter()
        { return this.formulaCounter; }
        /// <summary>
        /// Increments before returning: a counter at 4 returns 5 and stays at 5.
        /// </summary>
        public int nextFormulaCounter()
        {
            this.formulaCounter++;
            return this.formulaCounter;
        }
        /// <summary>
        /// Static form of GetDimensionById that takes the cube explicitly; the first dimension with
        /// an equal id wins, and null is returned when none matches.
        /// </summary>
        public static DimensionVO getDimensionById(CubeVO cube, string dimensionId)
        {
            foreach (var dimensionVO in cube.getDimensions())
            {
                if (dimensionVO.getId() == dimensionId)
                {
                    return dimensionVO;
                }
            }
            return null;
        }
        /// <summary>
        /// Names are compared with ordinal, case-sensitive string equality, and the first match is
        /// returned.
        /// </summary>
        public DimensionVO getDimensionByName(String dimensionName)
        {
            foreach (DimensionVO dimensionVO in getDimensions())
            {
                if (dimensionVO.getName() == dimensionName)
                {
                    return dimensionVO;
                }
            }
            return null;
        }
        public DimensionVO GetDimensionById(string dimensionId)
        {
            foreach (DimensionVO dimensionVO in getDimensions())
            {
                if (dimensionVO.getId() == dimensionId)
                {
                    return dimensionVO;
                }
            }
            return null;
        }
        public DimensionVO getDimensionByMemberUniqueId(string memberUniqueId)
        {
            // Expects [Dimension].[Hierarchy].[Member], optionally followed by further .[Member]
            // segments and a .DataMember suffix. Dimension and hierarchy parts allow only word
            // characters and spaces, while member parts also allow a fixed set of punctuation. The
            // match is not anchored. For [Entity].[Entity Tree].[North].[Region 1] the dimension
            // group is Entity, which is then looked up by name, not by id.
            Regex regex = new Regex("\\[(?<dimension>(\\w|\\s)+)\\]\\.\\[(?<hierarchy>(\\w|\\s)+)\\]\\.(?<uniqueId>\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\](\\.\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\])*)(?<hierarchyDatamember>\\.DataMember)?");
            Match match = regex.Match(memberUniqueId);
            if (match.Success)
            {
                return this.getDimensionByName(match.Groups["dimension"].Value);
            }
            return null;
        }
        public HierarchyVO GetDimensionHierarchByMemberUniqueId(string memberUniqueId)
        {
            // Same pattern; the hierarchy group is the key into the named dimension's Hierarchys.
            // Null is returned when the text does not match or the dimension name is unknown.
            Regex regex = new Regex("\\[(?<dimension>(\\w|\\s)+)\\]\\.\\[(?<hierarchy>(\\w|\\s)+)\\]\\.(?<uniqueId>\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\](\\.\\[(\\w|\\s|\\.|/|%|-|\\(|\\)|\\$|\\u20AC|\\+|\\,|\\&|\\~|\\:)+\\])*)(?<hierarchyDatamember>\\.DataMember)?");
            Match match = regex.Match(memberUniqueId);
            if (!match.Success)
            {
                return null;
            }
            DimensionVO dimensionVO = this.getDimensionByName(match.Groups["dimension"].Value);
            if (dimensionVO == null)
            {
                return null;
            }
            return dimensionVO.Hierarchys[match.Groups["hierarchy"].Value];
        }
        public DimensionVO GetDimensionByAttributeUniqueId(string attributeUniqueId)
        {
            // Expects [Dimension].[Attribute].[Value]. The dimensionItem group keeps its brackets,
            // so Substring drops the first and last character. For [Product].[Color].[Dark Red]
            // the name looked up is Product.
            Regex regex = new Regex("(?<parameterDimensionAttributeValue>(?<dimensionItem>\\[(\\w|\\s)+\\])\\.\\[(?<groupDimensionAttribute>(\\w|\\s|\\||\\.|/|%|-|–|\\(|\\)|\\$|\\+|\\,|\\&|\\~|\\:|@|\\?)+)\\]\\.\\[(?<groupDimensionAttributeValue>(\\w|\\s|\\||\\.|/|%|-|–|\\(|\\)|\\$|\\+|\\,|\\&|\\~|\\:|@|\\?)+)\\])");
            Match match = regex.Match(attributeUniqueId);
            if (match.Success)
            {
                string dimensionName = match.Groups["dimensionItem"].Value.Substring(1, match.Groups["dimensionItem"].Value.Length - 2);
                return getDimensionByName(dimensionName);
            }
            return null;
        }

        public CubeVO()
        {
            // Collections start empty so list members are usable at once; calling setDimensions on
            // an empty list assigns no typed dimension.
            this.setDimensions(new List<DimensionVO>());
            this.Synchronized = false;
            AutoExecuteFormulas = true;
            this.formulas = new List<FormulaVO>();
            this.plannedScenarioFilters = new List<PlannedScenarioFilterVO>();
            this.EmployeeTransferDimensionIds = new List<string>();
            this.EmployeeTransferDimensionRelIds = new List<string>();
            this.ConsolidationFeatures = new ConsolidationFeaturesVO();
            this.FormulaSpecialManager = new FormulaSpecialManagerVO();
            this.FormulaGroups = new List<FormulaGroupVO>();
        }
        /// <summary>
        /// Builds a synthetic dimension whose members are named, in this order, with the Quantity,
        /// Value, Variance and Average labels of the current Culture.
        /// </summary>
        public DimensionVO GetDimensionMeasure()
        {
            if (this.measureDimension != null)
            {
                return this.measureDimension;
            }
            DimensionVO dimensionVO = new DimensionVO(null);
            // Id and name are the fixed text Measures, not a localized label; only the member
            // names follow Culture.
            dimensionVO.setId("Measures");
            dimensionVO.setName("Measures");
            List<MemberVO> memberList = new List<MemberVO>();
            MemberVO memberVO = new MemberVO(this.MeasuresQuantity);
            memberList.Add(memberVO);
            memberVO = new MemberVO(this.MeasuresValue);
            memberList.Add(memberVO);
            memberVO = new MemberVO(this.MeasuresVariance);
            memberList.Add(memberVO);
            memberVO = new MemberVO(this.MesuresAverage);
            memberList.Add(memberVO);
            dimensionVO.setMembers(memberList);
            /* cache measures we don't ever change it at least until the application is restarted while 
             * including new cubes, new measures, or changing culture.
             */
            this.measureDimension = dimensionVO;
            return dimensionVO;
        }
        /// <summary>
        /// Joins the short unique id of each filter's member in filter order. An empty string means
        /// no filter carries a member id.
        /// </summary>
        public string GenerateMembersListPlannedScenario()
        {
            StringBuilder sb = new StringBuilder();
            DimensionVO dimensionVO = null;
            MemberVO memberVO = null;
            if (this.hasPlannedScenarioFilters)
            {
                foreach (PlannedScenarioFilterVO plannedScenarioFilter in this.PlannedScenarioFilters)
                {
                    // Throws if a filter with a member id points to a dimension id that no longer
                    // exists. Filters whose member id is empty are skipped.
                    if (String.IsNullOrEmpty(plannedScenarioFilter.MemberId))
                    {
                        continue;
                    }
                    dimensionVO = getDimensionById(this, plannedScenarioFilter.DimensionId);
                    memberVO = DimensionVO.getMemberById(dimensionVO.Members, plannedScenarioFilter.MemberId, true);
                    // The comma goes before every id after the first, so two filters give idA,idB
                    // with no leading or trailing separator.
                    if (sb.Length > 0)
                    {
                        sb.Append("," + memberVO.GenerateUniqueIdShorter(dimensionVO));
                    }
                    else
                    {
                        sb.Append(memberVO.GenerateUniqueIdShorter(dimensionVO));
                    }
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Collects, across every dimension and every nesting level, the formula of each member
        /// whose formula has a positive position and non-empty FormulaUsingNames.
        /// </summary>
        public static List<FormulaVO> generateListFormulas(CubeVO cube)
        {
            List<MemberVO> membersBuffer = new List<MemberVO>();
            foreach (DimensionVO dimensionVO in cube.getDimensions())
            {
                getMemberWithFormula(membersBuffer, dimensionVO.Members);
            }
            List<FormulaVO> formulaBuffer = new List<FormulaVO>();
            foreach (MemberVO memberVO in membersBuffer)
            {
                formulaBuffer.Add(memberVO.Formula);
            }
            // Member formulas come first and cube formulas with a positive position are added
            // after them; the position ordering below decides the final order.
            formulaBuffer.AddRange(cube.Formulas.Where(f => f.Position > 0));
            formulaBuffer = orderFormulasByPosition(formulaBuffer);
            return formulaBuffer;
        }
        /// <summary>
        /// Orders by Position through repeated passes: pass k appends, in input order, every
        /// formula whose Position equals k, and passes continue until all inputs are placed.
        /// Positions 3, 1, 3 give the 1 first, an empty pass for 2, then both 3s in input order.
        /// generateListFormulas passes only formulas with Position above zero.
        /// </summary>
        public static List<FormulaVO> orderFormulasByPosition(List<FormulaVO> formulas)
        {
            List<FormulaVO> formulaBuffer = new List<FormulaVO>();
            int count = 1;
            while (formulaBuffer.Count < formulas.Count)
            {
                foreach (FormulaVO formulaBufferItem in formulas)
                {
                    if (formulaBufferItem.Position == count)
                    {
                        formulaBuffer.Add(formulaBufferItem);
                    }
                }
                count++;
            }
            return formulaBuffer;
        }
        /// <summary>
        /// Builds flat records for members whose formula has a positive position, carrying
        /// dimension id, name and type plus member id, name, position and formula text. It then
        /// orders them with the same pass-per-position scheme as orderFormulasByPosition.
        /// Cube-level formulas are not included.
        /// </summary>
        public static List<MemberWithFormulaVO> generateListMembersWithFormulas(CubeVO cube)
        {
            List<MemberWithFormulaVO> membersBuffer = new List<MemberWithFormulaVO>();
            foreach (DimensionVO dimensionVO in cube.getDimensions())
            {
                List<MemberVO> memberWithFormula = new List<MemberVO>();
                getMemberWithFormula(memberWithFormula, dimensionVO.Members);
                foreach (MemberVO memberVO in memberWithFormula)
                {
                    MemberWithFormulaVO member = new MemberWithFormulaVO();
                    member.DimensionId = dimensionVO.getId();
                    member.DimensionName = dimensionVO.getName();
                    member.DimensionType = dimensionVO.getType();
                    member.MemberFormulaPosition = memberVO.Formula.Position;
                    member.MemberId = memberVO.getId();
                    member.MemberName = memberVO.getName();
                    member.Formula = memberVO.Formula.FormulaUsingNames;
                    membersBuffer.Add(member);
                }
            }
            List<MemberWithFormulaVO> membersBufferOrdered = new List<MemberWithFormulaVO>();
            int count = 1;
            while (membersBufferOrdered.Count < membersBuffer.Count)
            {
                foreach (MemberWithFormulaVO item in membersBuffer)
                {
                    if (item.MemberFormulaPosition == count)
                    {
                        membersBufferOrdered.Add(item);
                    }
                }
                count++;
            }
            membersBuffer = membersBufferOrdered;
            return membersBuffer;
        }
        /// <summary>
        /// Depth-first pre-order walk: a member is added before its children, so within one
        /// dimension parents precede their descendants.
        /// </summary>
        private static void getMemberWithFormula(List<MemberVO> membersBuffer, List<MemberVO> members)
        {
            foreach (MemberVO memberVO in members)
            {
                if ((memberVO.Formula != null) && (memberVO.Formula.Position > 0) && (!string.IsNullOrEmpty(memberVO.Formula.FormulaUsingNames)))
                {
                    membersBuffer.Add(memberVO);
                }
                getMemberWithFormula(membersBuffer, memberVO.ChildMembers);
            }
        }
        /// <summary>
        /// Same records as generateListMembersWithFormulas, but for formulas whose Position is
        /// exactly 0. No ordering step follows, so the output runs in dimension order and then tree
        /// order.
        /// </summary>
        public static List<MemberWithFormulaVO> generateListMembersWithFormulasWithoutFormulaPosition(CubeVO cube)
        {
            List<MemberWithFormulaVO> membersBuffer = new List<MemberWithFormulaVO>();
            foreach (DimensionVO dimensionVO in cube.getDimensions())
            {
                List<MemberVO> memberWithFormula = new List<MemberVO>();
                getMemberWithFormulaWithoutPosition(memberWithFormula, dimensionVO.Members);
                foreach (MemberVO formulaMemberVO in memberWithFormula)
                {
                    MemberWithFormulaVO member = new MemberWithFormulaVO();
                    member.DimensionId = dimensionVO.getId();
                    member.DimensionName = dimensionVO.getName();
                    member.DimensionType = dimensionVO.getType();
                    member.MemberFormulaPosition = formulaMemberVO.Formula.Position;
                    member.MemberId = formulaMemberVO.getId();
                    member.MemberName = formulaMemberVO.getName();
                    member.Formula = formulaMemberVO.Formula.FormulaUsingNames;
                    membersBuffer.Add(member);
                }
            }
            return membersBuffer;
        }
        /// <summary>
        /// Ordinal, case-sensitive comparison against every existing group name; true when no group
        /// has exactly this name, including when there are no groups.
        /// </summary>
        public bool CanFormulaGroupNameBeUsed(string formulaName)
        {
            foreach (FormulaGroupVO formulaGroup in FormulaGroups)
            {
                if (formulaGroup.Name == formulaName)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns one more than the highest existing code, starting from 0: codes 2, 7 and 4 give
        /// 8, and no groups give 1.
        /// </summary>
        private int GetNextAvailableFormulaGroupCode()
        {
            int code = 0;
            foreach (FormulaGroupVO formulaGroup in FormulaGroups)
            {
                if (formulaGroup.Code >= code)
                {
                    code = formulaGroup.Code;
                }
            }
            return ++code;
        }
        public bool AddFormulaGroup(FormulaGroupVO formulaGroup)
        {
            if (formulaGroup == null)
            {
                return false;
            }
            // A Code of 0 is replaced before the name check, so a group rejected for its name
            // still comes back with the new Code set. The method returns false for null or for a
            // name already in use.
            if (formulaGroup.Code == 0)
            {
                formulaGroup.Code = GetNextAvailableFormulaGroupCode();
            }
            if (CanFormulaGroupNameBeUsed(formulaGroup.Name))
            {
                FormulaGroups.Add(formulaGroup);
                return true;
            }
            return false;
        }
        /// <summary>
        /// The group must pass Contains; then the first stored group with the same Code receives
        /// the new Name, and no other field is copied.
        /// </summary>
        public bool EditFormulaGroup(FormulaGroupVO formulaGroup)
        {
            if (formulaGroup == null)
            {
                return false;
            }
            if (FormulaGroups.Contains(formulaGroup))
            {
                for (int index = 0; index < FormulaGroups.Count; index++)
                {
                    if (FormulaGroups[index].Code == formulaGroup.Code)
                    {
                        FormulaGroups[index].Name = formulaGroup.Name;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns false for null or for a group not found by Contains; after a successful removal,
        /// every cube formula that pointed at the group's Code has its GroupCode cleared.
        /// </summary>
        public bool RemoveFormulaGroup(FormulaGroupVO formulaGroup)
        {
            if ((formulaGroup == null) || (!FormulaGroups.Contains(formulaGroup)))
            {
                return false;
            }
            if (FormulaGroups.Remove(formulaGroup))
            {
                UnlinkFormulaGroupFromFormula(formulaGroup);
                return true;
            }
            return false;
        }
        private void UnlinkFormulaGroupFromFormula(FormulaGroupVO formulaGroup)
        {
            for (int index = Formulas.Count - 1; index >= 0; index--)
            {
                if (Formulas[index].GroupCode == formulaGroup.Code)
                {
                    Formulas[index].GroupCode = null;
                }
            }
        }
        /// <summary>
        /// Returns Clone results rather than the stored groups; changes to stored groups go through
        /// EditFormulaGroup.
        /// </summary>
        public List<FormulaGroupVO> GetFormulaGroups()
        {
            List<FormulaGroupVO> formulaGroups = new List<FormulaGroupVO>();

            foreach (FormulaGroupVO formulaGroup in FormulaGroups)
            {
                formulaGroups.Add(formulaGroup.Clone());
            }

            return formulaGroups;
        }
        /// <summary>
        /// Matches by Code and returns a clone; null when no group has that code.
        /// </summary>
        public FormulaGroupVO GetFormulaGroup(int formulaGroupCode)
        {
            foreach (FormulaGroupVO formulaGroup in FormulaGroups)
            {
                if (formulaGroup.Code == formulaGroupCode)
                {
                    return formulaGroup.Clone();
                }
            }
            return null;
        }
        /// <summary>
        /// Compares lower-cased names, so case is ignored here, unlike CanFormulaGroupNameBeUsed;
        /// formulaGroupName must not be null, since ToLower is called on it.
        /// </summary>
        public FormulaGroupVO GetFormulaGroup(string formulaGroupName)
        {
            foreach (FormulaGroupVO formulaGroup in FormulaGroups)
            {
                if (formulaGroup.Name.ToLower() == formulaGroupName.ToLower())
                {
                    return formulaGroup.Clone();
                }
            }
            return null;
        }

        /// <summary>
        /// Same depth-first walk as getMemberWithFormula, but it selects formulas with Position 0
        /// and non-empty FormulaUsingNames.
        /// </summary>
        private static void getMemberWithFormulaWithoutPosition(List<MemberVO> membersBuffer, List<MemberVO> members)
        {
            foreach (MemberVO memberVO in members)
            {
                if ((memberVO.Formula != null) && (memberVO.Formula.Position == 0) && (!string.IsNullOrEmpty(memberVO.Formula.FormulaUsingNames)))
                {
                    membersBuffer.Add(memberVO);
                }
                getMemberWithFormulaWithoutPosition(membersBuffer, memberVO.ChildMembers);
            }
        }
        /// <summary>
        /// Increments first and returns the new value, so an identity of 9 yields 10.
        /// </summary>
        public int GenerateFormulaIdentity()
        {
            formulaIdentity++;
            return FormulaIdentity;
        }
        public void SetFormulaIdentity(int value)
        {
            formulaIdentity = value;
        }
        /// <summary>
        /// Sets the identity to the highest existing Code, or 0 when no formula has a positive one.
        /// It then gives each formula without a Code the next identity, in list order. Codes 3,
        /// none, 9, none become 3, 10, 9, 11, and the identity ends at 11.
        /// </summary>
        public void RecalculateFormulaIdentityBasedInFormulas()
        {
            int currFormulaUID = 0;
            int maxFormulaUID = 0;
            foreach (FormulaVO formula in this.Formulas)
            {
                if (formula.Code.HasValue)
                {
                    currFormulaUID = formula.Code.Value;
                    if (currFormulaUID > maxFormulaUID)
                    {
                        maxFormulaUID = currFormulaUID;
                    }
                }
            }

            // Setting the identity before the second loop makes every new code start above all
            // codes already present.
            this.formulaIdentity = maxFormulaUID;

            foreach (FormulaVO formula in this.Formulas)
            {
                if (formula.Code == null)
                {
                    formula.Code = GenerateFormulaIdentity();
                }
            }
        }
        /// <summary>
        /// Returns the first formula whose Code equals code; formulas without a Code never match.
        /// </summary>
        public FormulaVO GetFormulaByCode(int code)
        {
            foreach (FormulaVO formula in this.Formulas)
            {
                if(formula.Code.HasValue)
                    if (formula.Code.Value == code)
                    {
                        return formula;
                    }
            }
            return null;
        }
        /// <summary>
        /// The fact-related names all start from f_app plus the application code. For application
        /// code 12 they are f_app12, f_app12_writeback, f_app12_detail, f_app12_backup,
        /// f_app12_scenario, f_app12_scenario_audit, f_app12_audit, f_app12_load and
        /// f_app12_detail_audit.
        /// </summary>
        public string factTableName()
        {
            return factTableName(this.ApplicationCode, getId());
        }
        public string factWritebackTableName()
        {
            return factTableName(this.ApplicationCode, getId()) + "_writeback";
        }
        public string factDetailTableName()
        {
            return factTableName(this.ApplicationCode, getId()) + "_detail";
        }
        public string factBackupTableName()
        {
            return factTableName(this.ApplicationCode, getId()) + "_backup";
        }
        public string GetFactScenarioTableName()
        {
            return factTableName(this.ApplicationCode, getId()) + "_scenario";
        }
        public string GetFactScenarioAuditTableName()
        {
            return GetFactScenarioTableName() + "_audit";
        }
        /// <summary>
        /// Gives vw_scenario_app12_diff for application code 12.
        /// </summary>
        public string GetViewScenarioTableName()
        {
            return String.Format("vw_scenario_app{0}_diff", this.ApplicationCode);
        }
        public string GetFactAuditTableName()
        {
            return factTableName(this.ApplicationCode, getId()) + "_audit";
        }
        /// <summary>
        /// Gives j_app12 for application code 12.
        /// </summary>
        public string GetJournalTableName()
        {
            return String.Format("j_app{0}", this.ApplicationCode);
        }
        /// <summary>
        /// Gives TRANSFER_12 for application code 12, and TransferHistoryTableName appends _HISTORY
        /// to it, giving TRANSFER_12_HISTORY.
        /// </summary>
        public string TransferTableName
        {
            get
            {
                return GetTransferTableName(this.ApplicationCode, getId());
            }
        }
        public string TransferHistoryTableName
        {
            get
            {
                return GetTransferHistoryTableName(this.ApplicationCode, getId());
            }
        }
        public string factLoadTableName()
        {
            return factTableName(this.ApplicationCode, getId()) + "_load";
        }

        private static string factTableName(int applicationCode, string cubeId)
        {
            return "f_app" + applicationCode;
        }
        private static string GetTransferTableName(int applicationCode, string cubeId)
        {
            return String.Format("TRANSFER_{0}", applicationCode);
        }
        private static string GetTransferHistoryTableName(int applicationCode, string cubeId)
        {
            return String.Format("{0}_HISTORY", GetTransferTableName(applicationCode, cubeId));
        }
        public string GetDataLoadWritebackTable()
        {
            return this.factWritebackTableName();
        }
        public string GetDetailAuditTableName()
        {
            return String.Format("{0}_detail_audit", factTableName(this.ApplicationCode, this.getId()));
        }

        public static Dictionary<CubeType, string> GetCubeTypeList()
        {
            return GetCubeTypeList(null);
        }
        /// <summary>
        /// ROLAP is always offered, while OLAP appears only when the given cube is already OLAP, so
        /// the parameterless overload, which passes null, lists ROLAP alone. Labels come from
        /// Message.getText, which takes no culture here.
        /// </summary>
        public static Dictionary<CubeType, string> GetCubeTypeList(CubeVO cube)
        {
            Dictionary<CubeType, string> cubeTypeList = new Dictionary<CubeType, string>();

            if ((cube != null) && (cube.CubeType == CubeType.OLAP))
            {
                cubeTypeList.Add(CubeType.OLAP, Message.getText("CubeTypeOLAP"));
            }

            cubeTypeList.Add(CubeType.ROLAP, Message.getText("CubeTypeROLAP"));

            return cubeTypeList;
        }
        /// <summary>
        /// Calls Load on each dimension, then sets FormulaSpecial to null on every cube-level
        /// formula.
        /// </summary>
        public void Load()
        {
            foreach (DimensionVO dimension in this.getDimensions())
            {
                dimension.Load();
            }
            foreach (FormulaVO formula in this.Formulas)
            {
                formula.FormulaSpecial = null;
            }
        }
        /// <summary>
        /// Sets the cube's XML text and each dimension's XML text to empty, skipping any without an
        /// XMLVO; the XMLVO objects themselves stay attached, so ApplicationCode still reads from
        /// them.
        /// </summary>
        public void Save()
        {
            if (this.getXML() != null)
            {
                this.getXML().setXML(string.Empty);
            }

            foreach (DimensionVO dimension in this.getDimensions())
            {
                if (dimension.getXML() != null)
                {
                    dimension.getXML().setXML(string.Empty);
                }
            }
        }
        /// <summary>
        /// Maps a localized aggregation label of this cube's Culture to a code: Sum 0,
        /// AverageOfChildren 1, LastNonEmpty 2, FirstNonEmpty 3, LastChild 4, FirstChild 5, Zero 6
        /// and WeightedAverage 7. Any other text, including Maximum, None or null, falls through to
        /// 0, the same code as Sum.
        /// </summary>
        public int ConvertAggregationFunctionToJSCode(string aggregationFunction)
        {
            //0 = Soma
            if (aggregationFunction == AggregationFunctionSum)
            {
                return 0;
            }
            else if (aggregationFunction == AggregationFunctionAverageOfChildren)
            {
                return 1;
            }
            else if (aggregationFunction == AggregationFunctionLastNonEmpty)
            {
                return 2;
            }
            else if (aggregationFunction == AggregationFunctionFirstNonEmpty)
            {
                return 3;
            }
            else if (aggregationFunction == AggregationFunctionLastChild)
            {
                return 4;
            }
            else if (aggregationFunction == AggregationFunctionFirstChild)
            {
                return 5;
            }
            else if (aggregationFunction == AggregationFunctionZero)
            {
                return 6;
            }
            else if (aggregationFunction == this.AggregationFunctionWeightedAverage)
            {
                return 7;
            }
            return 0;
        }
        /// <summary>
        /// Static lookups that take the culture as an argument, for callers with a culture name but
        /// no cube; they use the same keys as the matching instance properties.
        /// </summary>
        public static string GetAggregationFunctionLastNonEmpty(string culture)
        {
            return Message.getApplicationData(culture, "AggregationFunctionLastNonEmpty");
        }
        public static string GetAggregationFunctionFirstNonEmpty(string culture)
        {
            return Message.getApplicationData(culture, "AggregationFunctionFirstNonEmpty");
        }
        public static string GetAggregationFunctionFirstChild(string culture)
        {
            return Message.getApplicationData(culture, "AggregationFunctionFirstChild");
        }
        public static string GetAggregationFunctionLastChild(string culture)
        {
            return Message.getApplicationData(culture, "AggregationFunctionLastChild");
        }
        /// <summary>
        /// Takes dimension ids mapped to lists of member unique ids. For each dimension with more
        /// than one hierarchy, it appends in place the ids of the same members in their other
        /// hierarchies. Every key must be an existing dimension id, because Hierarchys is read on
        /// the lookup result.
        /// </summary>
        public void FillMultiHierarchyContexts(Dictionary<string, List<string>> context)
        {
            foreach (var pair in context)
            {
                DimensionVO dimension = GetDimensionById(pair.Key);
                // A dimension with a single hierarchy has no other hierarchy to add ids from, so
                // its list is left unchanged.
                if (dimension.Hierarchys.Count == 1)
                {
                    continue;
                }
                FillMultiHierarchyContexts(dimension, pair.Value);
            }
        }
        private void FillMultiHierarchyContexts(DimensionVO dimension, List<string> context)
        {
            // Walks backward from the original last entry, so ids appended during the walk are
            // never expanded themselves. Ids already present are not added again. For
            // [Entity].[H1].[A], with A also in hierarchy H2, the list gains [Entity].[H2].[A].
            for (int index = context.Count - 1; index >= 0; index--)
            {
                string uniqueID = context[index];
                foreach (string uniqueIDMultiHierarchy in GetUniqueIDMultiHierarchy(dimension, uniqueID))
                {
                    if (context.Contains(uniqueIDMultiHierarchy))
                    {
                        continue;
                    }
                    context.Add(uniqueIDMultiHierarchy);
                }
            }
        }
        /// <summary>
        /// Finds the member by unique id and returns its id in every hierarchy whose MembersAll
        /// contains it, compared with ==. The DataMember form is kept when the input had it, and
        /// the input id itself is left out; an unknown id gives an empty list.
        /// </summary>
        private List<string> GetUniqueIDMultiHierarchy(DimensionVO dimension, string uniqueID)
        {
            List<string> uniqueIDs = new List<string>();

            MemberVO member = dimension.getMemberByUniqueId(uniqueID, true);
            if (member == null)
            {
                return uniqueIDs;
            }
            bool dataMember = MemberVO.IsUniqueIDDataMember(uniqueID);
            foreach (var hierarchy in dimension.Hierarchys)
            {
                if (hierarchy.MembersAll.Find(m => m == member) == null)
                {
                    continue;
                }
                string newUniqueID = dataMember ? member.GenerateUniqueIdDataMember(dimension, hierarchy)
                    : member.GenerateUniqueId(dimension, hierarchy);
                if (newUniqueID != uniqueID)
                {
                    uniqueIDs.Add(newUniqueID);
                }
            }
            return uniqueIDs;
        }
        #endregion
    }
}

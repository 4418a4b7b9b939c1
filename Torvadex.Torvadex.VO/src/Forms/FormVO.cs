/*
 * Holds one form's settings: which dimension filters sit in its rows, columns, pages and
 * restrictions, along with display, save, rollout, decimal, calculation and reporting options and
 * its place in a tree of forms (parent id, parent reference, child collection). The constructor
 * fills in empty lists and default values. Clone builds a new instance: it deep-copies the
 * filters, calculated members, dimension relationships, format, parameters and excluded tuples,
 * but shares the ratios, events, related reports, time periods, parent, child forms and XML with
 * the source. The lookup helpers check the axes in a fixed order: rows, then columns, then pages,
 * then restrictions. Load and Save pass work to each dimension relationship, and Load also prunes
 * dead entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Reports;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// The data contract serializer writes every field or property marked DataMember, private ones
    /// included. It builds instances without running the constructor or field initializers, which
    /// is why several getters below create their collection when it is null.
    /// </summary>
    [Serializable]
    [DataContract]
	public  class FormVO
    {
	/* < CAMPOS > */
		[DataMember] private string id;
		[DataMember] private string name;
		[DataMember] private string description;
		[DataMember] private string instructions;
		[DataMember] private bool showCellsNullLikeEmpty;
		[DataMember] private bool showFilterYearInPage;
		[DataMember] private bool showRolloutMonth;
		[DataMember] private bool saveInNonLeafMembers;
		[DataMember] private bool showDataMembers;
		[DataMember] private bool canSaveInEntitysNotResponsible;
		/// <summary>
		/// Full is the starting value for both field and constructor.
		/// </summary>
		[DataMember] FormTableCellCalculatedByFormulasType formTableCellCalculatedByFormulas = FormTableCellCalculatedByFormulasType.Full;
		[DataMember] private bool nonEmptyRowsAndColumns;
		[DataMember] private bool nonEmptyRows;
		[DataMember] private bool nonEmptyColumns;
		[DataMember] private bool canWriteInRealized;
		/// <summary>
		/// Also written by the ShowMemberAggregatedInBottom setter, which sets the row and column
		/// flags at the same time.
		/// </summary>
		[DataMember] private bool _showMemberAggregatedInBottom;
		/// <summary>
		/// Clone hands this same list instance to the copy, so adding a period to one form's list
		/// also changes the other's.
		/// </summary>
		[DataMember] List<TimePeriodType> _timePeriods = new List<TimePeriodType>();
		[DataMember] private int quantityMonthsToRollout;
		[DataMember] private bool rolloutYearHierarchy;
		[DataMember] private bool rolloutSemesterHierarchy;
		[DataMember] private bool rolloutTrimesterHierarchy;
		[DataMember] private bool rolloutMonthHierarchy;
		[DataMember] private bool _enableCache;
		[DataMember] private bool _showDetailsWhenSaveData;
		[DataMember] private bool _allowEditIntermidiateTimeLevels;
		/// <summary>
		/// The constructor sets this and the next two decimal counts to 2.
		/// </summary>
		[DataMember] private int _decimalQuantityAllowedToNoMonetaryAccount;
		[DataMember] private int _decimalQuantityAllowedToMonetaryAccount;
		[DataMember] private int _decimalQuantityAllowedToPercentageAccount;
		[DataMember] private bool _showDetailsText;
		[DataMember] private bool _showDetailsValue;
		[DataMember] private List<FormFilterVO> columns;
		[DataMember] private List<FormFilterVO> rows;
		[DataMember] private List<FormFilterVO> pages;
		[DataMember] private List<FormFilterVO> restrictions;
		[DataMember] private MemberCalculatedCollectionVO _membersCalculated;
		[DataMember] private List<FormRatioVO> ratios;
		[DataMember] private List<FormEventVO> events;
		[DataMember] private List<FormDimensionRelationshipVO> formDimensionRelationship;
		[DataMember] private List<StringCollection> relatedReports;
		[DataMember] private bool folder;
		[DataMember] private string parentID;
		/// <summary>
		/// CreateName builds a child's path from this parent's XML name. IsRoot looks at parentID,
		/// not at this reference.
		/// </summary>
		[DataMember] private FormVO parent;
		/// <summary>
		/// The Forms getter creates this collection lazily, with this form as its owner.
		/// </summary>
		[DataMember] private FormCollectionVO forms;
		[DataMember] private XMLVO xml;
		[DataMember] private int codTemplateXBRL;
		[DataMember] private bool commentsXBRL;
		[DataMember] bool _showRowMemberAggregatedInBottom;
		[DataMember] bool _showColumnMemberAggregatedInBottom;
		/// <summary>
		/// Starts true only through this initializer, because the constructor does not set it
		/// again.
		/// </summary>
		[DataMember] private bool _showFormTableCellsCalculatedByDataLinks = true;
		/// <summary>
		/// TextAccountSize treats a zero or negative value here as 30.
		/// </summary>
		[DataMember] private int _sizeColumnsTextAccount = 30;
		[DataMember] string _formURL = String.Empty;
		/// <summary>
		/// The Format getter creates this on demand, so reads through the property never return
		/// null.
		/// </summary>
		[DataMember] private MultiFormSourceFormatVO _format;
	/* < PROPRIEDADES > */
		[DataMember]
		public bool EnableEmployeeTransfer { get; set; }

		[DataMember]
		public bool EnableTimeCopy { get; set; }

		[DataMember]
		public bool ShowNodesCollapsed { get; set; }

		public string Id
        {
            set
            {
				this.id = value;
            }
            get
            {
				return this.id;
            }
        }

		public string Name
		{
			set
			{
				this.name = value;
			}
			get
			{
				return this.name;
			}
		}

		public string Description
		{
			set
			{
				this.description = value;
			}
			get
			{
				return this.description;
			}
		}

		public string Instructions
		{
			set
			{
				this.instructions = value;
			}
			get
			{
				return this.instructions;
			}
		}

		public bool ShowCellsNullLikeEmpty
		{
			set
			{
				this.showCellsNullLikeEmpty = value;
			}
			get
			{
				return this.showCellsNullLikeEmpty;
			}
		}

		public bool ShowFilterYearInPage
		{
			set
			{
				this.showFilterYearInPage = value;
			}
			get
			{
				return this.showFilterYearInPage;
			}
		}

		public bool ShowRolloutMonth
		{
			set
			{
				this.showRolloutMonth = value;
			}
			get
			{
				return this.showRolloutMonth;
			}
		}

		public bool SaveInNonLeafMembers
		{
			set
			{
				this.saveInNonLeafMembers = value;
			}
			get
			{
				return this.saveInNonLeafMembers;
			}
		}

		public bool ShowDataMembers
		{
			set
			{
				this.showDataMembers = value;
			}
			get
			{
				return this.showDataMembers;
			}
		}

		public bool CanSaveInEntitysNotResponsible
		{
			set
			{
				this.canSaveInEntitysNotResponsible = value;
			}
			get
			{
				return this.canSaveInEntitysNotResponsible;
			}
		}

		public bool NonEmptyRowsAndColumns
		{
			set
			{
				this.nonEmptyRowsAndColumns = value;
			}
			get
			{
				return this.nonEmptyRowsAndColumns;
			}
		}

		public bool NonEmptyRows
		{
			set
			{
				this.nonEmptyRows = value;
			}
			get
			{
				return this.nonEmptyRows;
			}
		}

		public bool NonEmptyColumns
		{
			set
			{
				this.nonEmptyColumns = value;
			}
			get
			{
				return this.nonEmptyColumns;
			}
		}

		public bool CanWriteInRealized
		{
			set
			{
				this.canWriteInRealized = value;
			}
			get
			{
				return this.canWriteInRealized;
			}
		}

		public bool ShowMemberAggregatedInBottom
		{
			set
			{
				// The chained assignment gives all three flags the same value. If the row or
				// column flag is set afterwards, they can differ: for example, setting this to
				// true and then ShowRowMemberAggregatedInBottom to false still leaves this getter
				// returning true.
				this._showMemberAggregatedInBottom = this._showColumnMemberAggregatedInBottom = this._showRowMemberAggregatedInBottom = value;
			}
			get
			{
				return this._showMemberAggregatedInBottom;
			}
		}

		public bool ShowColumnMemberAggregatedInBottom
		{
			get
			{
				return this._showColumnMemberAggregatedInBottom;
			}
			set
			{
				this._showColumnMemberAggregatedInBottom = value;
			}
		}

		public bool ShowRowMemberAggregatedInBottom
		{
			get
			{
				return this._showRowMemberAggregatedInBottom;
			}
			set
			{
				this._showRowMemberAggregatedInBottom = value;
			}
		}

		public FormTableCellCalculatedByFormulasType FormTableCellCalculatedByFormulas
		{
			get
			{
				return this.formTableCellCalculatedByFormulas;
			}
			set
			{
				this.formTableCellCalculatedByFormulas = value;
			}
		}

		public List<TimePeriodType> TimePeriods
		{
			get
			{
				return this._timePeriods;
			}
			set
			{
				// Accepts null. Clone copies whatever reference is stored here.
				this._timePeriods = value;
			}
		}

		public int QuantityMonthsToRollout
		{
			set
			{
				// The constructor sets this to 12.
				this.quantityMonthsToRollout = value;
			}
			get
			{
				return this.quantityMonthsToRollout;
			}
		}

		public bool EnableCache
		{
			set
			{
				this._enableCache = value;
			}
			get
			{
				return this._enableCache;
			}
		}

		public bool ShowDetailsWhenSaveData
		{
			set
			{
				this._showDetailsWhenSaveData = value;
			}
			get
			{
				return this._showDetailsWhenSaveData;
			}
		}

		public bool AllowEditIntermidiateTimeLevels
		{
			set
			{
				this._allowEditIntermidiateTimeLevels = value;
			}
			get
			{
				return this._allowEditIntermidiateTimeLevels;
			}
		}

		public int DecimalQuantityAllowedToNoMonetaryAccount
		{
			get
			{
				return this._decimalQuantityAllowedToNoMonetaryAccount;
			}

			set
			{
				this._decimalQuantityAllowedToNoMonetaryAccount = value;
			}
		}

		public int DecimalQuantityAllowedToMonetaryAccount
		{
			get
			{
				return this._decimalQuantityAllowedToMonetaryAccount;
			}

			set
			{
				this._decimalQuantityAllowedToMonetaryAccount = value;
			}
		}

		public int DecimalQuantityAllowedToPercentageAccount
		{
			get
			{
				return this._decimalQuantityAllowedToPercentageAccount;
			}

			set
			{
				this._decimalQuantityAllowedToPercentageAccount = value;
			}
		}

		public List<FormFilterVO> Columns
        {
            set
            {
				this.columns = value;
            }
            get
            {
				return this.columns;
            }
        }

		public List<FormFilterVO> Rows
		{
			set
			{
				this.rows = value;
			}
			get
			{
				return this.rows;
			}
		}

		public List<FormFilterVO> Pages
		{
			set
			{
				this.pages = value;
			}
			get
			{
				return this.pages;
			}
		}

		public List<FormFilterVO> Restrictions
		{
			set
			{
				this.restrictions = value;
			}
			get
			{
				return this.restrictions;
			}
		}

		public MemberCalculatedCollectionVO  MembersCalculated
		{
			set
			{
				this._membersCalculated = value;
			}
			get
			{
				// Lazily creates the collection with this form as its owner, so a deserialized
				// form whose field came back null still returns a usable collection.
				if (this._membersCalculated == null)
				{
					this._membersCalculated = new MemberCalculatedCollectionVO(this);
				}
				return this._membersCalculated;
			}
		}

		public List<FormRatioVO> Ratios
		{
			set
			{
				this.ratios = value;
			}
			get
			{
				return this.ratios;
			}
		}

		public List<FormEventVO> Events
		{
			set
			{
				this.events = value;
			}
			get
			{
				return this.events;
			}
		}

		public List<StringCollection> RelatedReports
		{
			set
			{
				this.relatedReports = value;
			}
			get
			{
				// Creates an empty list on first read when the field is null, so callers can add
				// to the result straight away.
				if (relatedReports == null)
				{
					relatedReports = new List<StringCollection>();
				}
				return relatedReports;
			}
		}

		public XMLVO XML
		{
			set
			{
				this.xml = value;
			}
			get
			{
				return this.xml;
			}
		}

		public bool Folder
		{
			set
			{
				this.folder = value;
			}
			get
			{
				return this.folder;
			}
		}

		public string ParentID
		{
			set
			{
				this.parentID = value;
			}
			get
			{
				return this.parentID;
			}
		}

		public FormVO Parent
		{
			set
			{
				this.parent = value;
			}
			get
			{
				return this.parent;
			}
		}

		public bool IsRoot
		{
			get
			{
				// Decided by parentID alone: both null and "" count as root, even when Parent
				// still holds a reference.
				return String.IsNullOrEmpty(this.parentID);
			}
		}

		/// <summary>
		/// XmlIgnore only affects XmlSerializer. The data contract serializer still writes the
		/// forms field, because that field carries DataMember.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public FormCollectionVO Forms
		{
			set
			{
				this.forms = value;
			}
			get
			{
				if (this.forms == null)
				{
					this.forms = new FormCollectionVO(this);
				}
				return this.forms;
			}
		}

		public bool HasFilterTimeDimensionInPage
		{
			get
			{
				// True when either time filter option is on.
				return this.ShowFilterYearInPage || this.ShowRolloutMonth;
			}
		}

		public bool HasPivotDimension
		{
			get
			{
				// Returns true at the first filter with Pivot set. It checks rows, columns, pages
				// and restrictions in that order, and expects all four lists to be non-null.
				foreach (FormFilterVO filter in this.Rows)
				{
					if (filter.Pivot)
					{
						return true;
					}
				}

				foreach (FormFilterVO filter in this.Columns)
				{
					if (filter.Pivot)
					{
						return true;
					}
				}

				foreach (FormFilterVO filter in this.Pages)
				{
					if (filter.Pivot)
					{
						return true;
					}
				}

				foreach (FormFilterVO filter in this.Restrictions)
				{
					if (filter.Pivot)
					{
						return true;
					}
				}

				return false;
			}
		}	
				
		[System.Xml.Serialization.XmlIgnore]
		public List<FormDimensionRelationshipVO> FormDimensionRelationship
		{
			set
			{
				this.formDimensionRelationship = value;
			}
			get
			{
				return this.formDimensionRelationship;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool HasMemberCalculatedInColumns
		{
			get
			{
				// Reads the raw field directly. Only rows and columns have properties like this
				// one.
				return MemberCalculatedIsInUse(this.columns);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool HasMemberCalculatedInRows
		{
			get
			{
				return MemberCalculatedIsInUse(this.rows);
			}
		}

		public bool IsFormTableEqual
		{
			get
			{
				// True only when rows and columns both have at least one filter and every row
				// filter uses WithoutHierarchy. Column view types are not checked. For example,
				// two WithoutHierarchy rows and one column give true, while the same rows with an
				// empty column list give false.
				if (this.Rows.Count > 0 && this.Columns.Count > 0)
				{
					foreach (FormFilterVO filter in this.Rows)
					{
						if (filter.ViewType != FormFilterViewType.WithoutHierarchy)
						{
							return false;
						}
					}

					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public bool RolloutYearHierarchy
		{
			get
			{
				// This flag and the next three have no setter. Inside this class their fields are
				// assigned only in Clone, so their values otherwise come from deserialization.
				return this.rolloutYearHierarchy;
			}
		}

		public bool RolloutSemesterHierarchy
		{
			get
			{
				return this.rolloutSemesterHierarchy;
			}
		}

		public bool RolloutTrimesterHierarchy
		{
			get
			{
				return this.rolloutTrimesterHierarchy;
			}
		}

		public bool RolloutMonthHierarchy
		{
			get
			{
				return this.rolloutMonthHierarchy;
			}
		}

		public bool ShowDetailsText
		{
			set
			{
				this._showDetailsText = value;
			}
			get
			{
				return this._showDetailsText;
			}
		}

		public bool ShowDetailsValue
		{
			set
			{
				this._showDetailsValue = value;
			}
			get
			{
				return this._showDetailsValue;
			}
		}

		public bool ShowFormTableCellsCalculatedByDataLinks
		{
			set
			{
				this._showFormTableCellsCalculatedByDataLinks = value;
			}
			get
			{
				return this._showFormTableCellsCalculatedByDataLinks;
			}
		}

		public int CodTemplateXBRL
		{
			get
			{
				return this.codTemplateXBRL;
			}
			set
			{
				this.codTemplateXBRL = value;
			}
		}

		public bool CommentsXBRL
		{
			get
			{
				return this.commentsXBRL;
			}
			set
			{
				this.commentsXBRL = value;
			}
		}

		public int SizeColumnsTextAccount
		{
			get
			{
				return this._sizeColumnsTextAccount;
			}
			set
			{
				this._sizeColumnsTextAccount = value;
			}
		}		

		public int TextAccountSize
		{
			get
			{
				// Converts the configured width into a size by multiplying by 7. A value of 0 or
				// less falls back to 30 first: 0 gives 30 × 7 = 210, and 40 gives 280.
				int aux = this.SizeColumnsTextAccount;
				if (aux <= 0)
				{
					aux = 30;
				}

				return aux * 7;
			}
		}

		/// <summary>
		/// Not marked DataMember and not copied by Clone, so a clone keeps the default char.
		/// </summary>
		public char Type
		{
			get;
			set;
		}

		[DataMember]
		public bool ReadOnly
		{
			get;
			set;
		}
		
		[DataMember]
		public bool AggregateInMemory
		{
			get;
			set;
		}

		[DataMember]
		public int AggregateDivisor
		{
			// The constructor sets this to 1000.
			get;
			set;
		}

		[DataMember]
		public MultiFormSourceFormatVO Format
		{
			get
			{
				// Recreates the format whenever the field is null, including after it has been set
				// to null on purpose.
				if (this._format == null)
					this._format = new MultiFormSourceFormatVO();

				return this._format;
			}
			set
			{
				this._format = value;
			}
		}

		[DataMember]
		public FormParameterCollectionVO Parameters
		{
			get;
			set;
		}

		[DataMember]
		public bool ShowAttributesAfterMembers
		{
			get;
			set;
		}

		[DataMember]
		public FormTupleCollectionVO TuplesExcluded
		{
			get;
			set;
		}


		[DataMember]
		public bool AllowDuplicatedMembers
		{
			get;
			set;
		}

		[DataMember]
		public bool AllowDataAllocationCell
		{
			get;
			set;
		}


		[DataMember]
		public bool ApplyRolesInTheValueOfNonleafMembers
		{
			get;
			set;
		}

		public bool AllowCreateHierarchy
		{
			get
			{
				// Always the opposite of AllowDuplicatedMembers, so turning on duplicates turns
				// off hierarchy creation.
				return !this.AllowDuplicatedMembers;
			}
		}


		[DataMember]
		public bool ExecuteCalculatedMembersAddingMembers
		{
			get;
			set;
		}

		[DataMember]
		public DataAllocationType? DataAllocationCellType
		{
			get;
			set;
		}

		[DataMember]
		public int? DataAllocationCellCubeContextCode
		{
			get;
			set;
		}

		[DataMember]
		public bool KeepRolesCacheAfterSave
		{
			get;
			set;
		}

		[DataMember]
		public bool IsYearToDate
		{
			get;
			set;
		}

		[DataMember]
		public bool IntegrationReportingServices
		{
			get;
			set;
		}

		[DataMember]
		public bool? ShowListOrDateDescription
		{
			get;
			set;
		}

		[DataMember]
		public DataQueryType? ReportQueryType
		{
			get;
			set;
		}

		[DataMember]
		public bool? IndentParameterValues
		{
			get;
			set;
		}

		[DataMember]
		public bool? ShowReportMemberId
		{
			get;
			set;
		}

		[DataMember]
		public string CustomizableQueryColumn
		{
			get;
			set;
		}

		[DataMember]
		public bool KeepColumnName
		{
			get;
			set;
		}

		[DataMember]
		public bool IntegrationReportingServicesPages
		{
			get;
			set;
		}

		[DataMember]
		public bool IntegrationReportingServicesRestrictionsInColumns
		{
			get;
			set;
		}
		
		[DataMember]
		public bool AliveCalculation
		{
			get;
			set;
		}

		[DataMember]
		public bool DisableProcessOnChangePages
		{
			get;
			set;
		}

		[DataMember]
		public bool AliveAggregation
		{
			get;
			set;
		}

		[DataMember]
		public bool InjectContextFormulaExecution
		{
			get;
			set;
		}

		[DataMember]
		public bool EnableOData
		{
			get;
			set;
		}

		[DataMember]
		public bool ShowAttributesBeforeMembers
		{
			get;
			set;
        }

        
        #region Constructor
        /// <summary>
        /// Sets every collection to an empty instance and gives the numeric settings their
        /// defaults. Instances built by deserialization skip all of this.
        /// </summary>
        public FormVO()
        {
            this.columns = new List<FormFilterVO>();
            this.rows = new List<FormFilterVO>();
            this.pages = new List<FormFilterVO>();
            this.restrictions = new List<FormFilterVO>();
            this.ratios = new List<FormRatioVO>();
            this.events = new List<FormEventVO>();
			this.relatedReports = new List<StringCollection>();
			// Goes through the property setter and gives the child collection this form as owner.
			this.Forms = new FormCollectionVO(this);
			this.quantityMonthsToRollout = 12;
			this.formTableCellCalculatedByFormulas = FormTableCellCalculatedByFormulasType.Full;
			// The calculated-member collection is bound to this form as its owner. Clone builds a
			// fresh one for the copy for the same reason.
			this._membersCalculated = new MemberCalculatedCollectionVO(this);
			this._decimalQuantityAllowedToMonetaryAccount = 2;
			this._decimalQuantityAllowedToNoMonetaryAccount = 2;
			this._decimalQuantityAllowedToPercentageAccount = 2;
			this.EnableEmployeeTransfer = false;
			this._sizeColumnsTextAccount = 30;
            this.ReadOnly = false;
			this.AggregateInMemory = false;
			this.AggregateDivisor = 1000;
			this.Format = new MultiFormSourceFormatVO();
			this.Parameters = new FormParameterCollectionVO();
			this.ShowAttributesAfterMembers = false;
			this.TuplesExcluded = new FormTupleCollectionVO();
			this.AllowDuplicatedMembers = false;
			this.KeepRolesCacheAfterSave = false;
			this.IsYearToDate = false;
			this.InjectContextFormulaExecution = false;
        }
        #endregion

        #region Metodos de Copiar
        /// <summary>
        /// Faz uma copia dos dados básicos de um FORM
        /// </summary>
        /// <returns>
        /// Retorna uma nova instância preenchida com os dados deste objeto
        /// </returns>
        public FormVO Clone()
        {
            // Starts from a constructed instance, so the copy begins with the constructor's
            // defaults, and each assignment below replaces one of them. CodTemplateXBRL,
            // CommentsXBRL, Type and _formURL are not assigned here, so the copy keeps their
            // constructor or default values.
            FormVO newForm = new FormVO();
            newForm.id = this.id;
            newForm.name = this.name;
            newForm.description = this.description;
            newForm.instructions = this.instructions;
            newForm.showCellsNullLikeEmpty = this.showCellsNullLikeEmpty;
            newForm.showFilterYearInPage = this.showFilterYearInPage;
            newForm.showRolloutMonth = this.showRolloutMonth;
            newForm.saveInNonLeafMembers = this.saveInNonLeafMembers;
            newForm.showDataMembers = this.showDataMembers;
            newForm.canSaveInEntitysNotResponsible = this.canSaveInEntitysNotResponsible;
            newForm.nonEmptyRowsAndColumns = this.nonEmptyRowsAndColumns;
            newForm.nonEmptyRows = this.nonEmptyRows;
            newForm.nonEmptyColumns = this.nonEmptyColumns;
            newForm.canWriteInRealized = this.canWriteInRealized;
            // Writes the field directly rather than through the setter, so the row and column
            // flags are not overwritten here. They are copied on their own further down.
            newForm._showMemberAggregatedInBottom = this._showMemberAggregatedInBottom;
			newForm.EnableEmployeeTransfer = this.EnableEmployeeTransfer;
            newForm.ShowNodesCollapsed = this.ShowNodesCollapsed;
            newForm.formTableCellCalculatedByFormulas = this.formTableCellCalculatedByFormulas;
            newForm.quantityMonthsToRollout = this.quantityMonthsToRollout;
            newForm._timePeriods = this._timePeriods;
			newForm.rolloutYearHierarchy = this.rolloutYearHierarchy;
			newForm.rolloutSemesterHierarchy = this.rolloutSemesterHierarchy;
            newForm.rolloutTrimesterHierarchy = this.rolloutTrimesterHierarchy;
            newForm.rolloutMonthHierarchy = this.rolloutMonthHierarchy;
            newForm.ShowDetailsText = this.ShowDetailsText;
            newForm.ShowDetailsValue = this.ShowDetailsValue;
            newForm._enableCache = this._enableCache;
            newForm._showDetailsWhenSaveData = this._showDetailsWhenSaveData;
            newForm._allowEditIntermidiateTimeLevels = this._allowEditIntermidiateTimeLevels;
            newForm._decimalQuantityAllowedToNoMonetaryAccount = this._decimalQuantityAllowedToNoMonetaryAccount;
            newForm._decimalQuantityAllowedToMonetaryAccount = this._decimalQuantityAllowedToMonetaryAccount;
            newForm._decimalQuantityAllowedToPercentageAccount = this._decimalQuantityAllowedToPercentageAccount;
            // Each axis list gets new FormFilterVO instances through FormFilterVO.Clone, so
            // editing the copy's filters leaves this form's filters unchanged.
            newForm.columns = Clone(this.columns);
            newForm.rows = Clone(this.rows);
            newForm.pages = Clone(this.pages);
            newForm.restrictions = Clone(this.restrictions);
			// The new collection belongs to newForm, and its items are clones of this form's
			// calculated members.
			newForm._membersCalculated = Clone(newForm, _membersCalculated);

            // When the source has no relationship list, the copy's list also stays null, because
            // the constructor never creates one.
            if (this.FormDimensionRelationship != null)
            {
                newForm.FormDimensionRelationship = new List<FormDimensionRelationshipVO>();
                foreach (FormDimensionRelationshipVO fdr in this.FormDimensionRelationship)
                {
                    newForm.FormDimensionRelationship.Add(fdr.Clone());
                }
            }

            // From here to the XML, the references are shared rather than copied. Changes to
            // ratios, events, related reports or child forms show up in both forms, and the child
            // collection still has the source form as its owner.
            newForm.ratios = this.ratios;
            newForm.events = this.events;
            newForm.relatedReports = this.relatedReports;
            newForm.folder = this.folder;
            newForm.parentID = this.parentID;
            newForm.parent = this.parent;
            newForm.forms = this.forms;
            newForm.xml = this.xml;

            newForm.ShowFormTableCellsCalculatedByDataLinks = this.ShowFormTableCellsCalculatedByDataLinks;
            newForm.EnableTimeCopy = this.EnableTimeCopy;

            newForm.SizeColumnsTextAccount = this.SizeColumnsTextAccount;

			newForm.ReadOnly = this.ReadOnly;
			newForm.AggregateInMemory = this.AggregateInMemory;
			newForm.AggregateDivisor = this.AggregateDivisor;

			
			newForm._showRowMemberAggregatedInBottom = this._showRowMemberAggregatedInBottom;
			newForm._showColumnMemberAggregatedInBottom = this._showColumnMemberAggregatedInBottom;

			// The Format getter never returns null, so this branch always runs and the copy gets
			// its own cloned format.
			if (this.Format != null)
				newForm.Format = this.Format.Clone();
			
			// When Parameters is null, the copy keeps the empty collection its constructor created
			// instead of null. The same holds for TuplesExcluded below.
			if (this.Parameters != null)
				newForm.Parameters = this.Parameters.Clone();

			newForm.ShowAttributesAfterMembers = this.ShowAttributesAfterMembers;
			newForm.ShowAttributesBeforeMembers = this.ShowAttributesBeforeMembers;

			if (this.TuplesExcluded != null)
				newForm.TuplesExcluded = this.TuplesExcluded.Clone();

			newForm.AllowDuplicatedMembers = this.AllowDuplicatedMembers;
			newForm.AllowDataAllocationCell = this.AllowDataAllocationCell;

			newForm.DataAllocationCellType = this.DataAllocationCellType;
			newForm.DataAllocationCellCubeContextCode = this.DataAllocationCellCubeContextCode;
			
			newForm.ApplyRolesInTheValueOfNonleafMembers = this.ApplyRolesInTheValueOfNonleafMembers;

			newForm.ExecuteCalculatedMembersAddingMembers = this.ExecuteCalculatedMembersAddingMembers;

			newForm.KeepRolesCacheAfterSave = this.KeepRolesCacheAfterSave;

			newForm.IsYearToDate = this.IsYearToDate;

			newForm.IntegrationReportingServices = this.IntegrationReportingServices;
			newForm.ShowListOrDateDescription = this.ShowListOrDateDescription;
			newForm.CustomizableQueryColumn = this.CustomizableQueryColumn;
			newForm.ReportQueryType = this.ReportQueryType;
			newForm.ShowReportMemberId = this.ShowReportMemberId;
			newForm.IndentParameterValues = this.IndentParameterValues;
			
			newForm.KeepColumnName = this.KeepColumnName;

			newForm.IntegrationReportingServicesPages = this.IntegrationReportingServicesPages;
			newForm.IntegrationReportingServicesRestrictionsInColumns = this.IntegrationReportingServicesRestrictionsInColumns;

			newForm.AliveCalculation = this.AliveCalculation;
			newForm.DisableProcessOnChangePages = this.DisableProcessOnChangePages;
			newForm.AliveAggregation = this.AliveAggregation;

			newForm.InjectContextFormulaExecution = this.InjectContextFormulaExecution;

			newForm.EnableOData = this.EnableOData;
			
			
            return newForm;
        }

        /// <summary>
        /// Faz uma cópia dos itens de um filtro e repassa para um novo
        /// </summary>
        private List<FormFilterVO> Clone(List<FormFilterVO> filters)
        {
            // Builds a new list holding a clone of each filter in the original order. An empty
            // input gives an empty list.
            List<FormFilterVO> result = new List<FormFilterVO>();
            foreach (FormFilterVO filter in filters)
            {
                result.Add(filter.Clone());
            }

            return result;
        }

		private MemberCalculatedCollectionVO Clone(FormVO formClone, MemberCalculatedCollectionVO membersCalculated)
		{
			// The new collection is owned by formClone. Each item is a clone of one of this form's
			// calculated members, made with Clone(false).
			MemberCalculatedCollectionVO result = new MemberCalculatedCollectionVO(formClone);
			foreach (MemberCalculatedVO memberCalc in this.MembersCalculated)
			{
				result.Add(memberCalc.Clone(false));
			}

			return result;
		}

		#endregion

		#region Methods
	
        /// <summary>
        /// Obtem os atributos utilizados em linha e coluna
        /// </summary>
        /// <returns>
        /// Retorna um dicionario com a chaves iguais aos IDs das Dimensões e a lista as keys dos atributos utilizados na FormTable
        /// </returns>
        public Dictionary<string, List<string>> GetDictionaryDimensionMemberAttributes()
		{
			// Maps each dimension id to the distinct attribute ids its members use, rows first and
			// then columns. For example, row dimension D1 with attributes A, B, A and column
			// dimension D1 with C give D1 → [A, B, C]. A dimension with no attributed member gets
			// no key.
			Dictionary<string, List<string>>  result = new Dictionary<string, List<string>>();

			//adiciona os que estao na linha
			foreach (FormFilterVO f in this.Rows)
			{				
				foreach (FormFilterMemberVO member in f.Members)
				{
					if (!String.IsNullOrEmpty(member.AttributeId))
					{
						List<string> attributes;

						if (result.ContainsKey(f.DimensionId))
							attributes = result[f.DimensionId];
						else
						{
							attributes = new List<string>();
							result.Add(f.DimensionId, attributes);
						}

						if (!attributes.Contains(member.AttributeId))
							attributes.Add(member.AttributeId);
					}
				}
			}

			//adiciona os que estao na coluna
			foreach (FormFilterVO f in this.Columns)
			{
				foreach (FormFilterMemberVO member in f.Members)
				{
					// Members with a null or empty AttributeId are skipped, so they never create
					// an entry.
					if (!String.IsNullOrEmpty(member.AttributeId))
					{
						List<string> attributes;

						if (result.ContainsKey(f.DimensionId))
							attributes = result[f.DimensionId];
						else
						{
							attributes = new List<string>();
							result.Add(f.DimensionId, attributes);
						}

						if (!attributes.Contains(member.AttributeId))
							attributes.Add(member.AttributeId);
					}
				}
			}
			
			return result;
		}

		public FormFilterVO GetFormFilterByDimensionID(string dimensionID)
		{
			// Checks rows, columns, pages and restrictions in that order, and the first match
			// wins. A dimension placed in both rows and pages comes back as its row filter.
			// Returns null when no axis has it.
			FormFilterVO result = null;
			result = GetFormFilterByDimensionID(dimensionID, this.Rows);
			if (result != null) 
				return result;

			result = GetFormFilterByDimensionID(dimensionID, this.Columns );
			if (result != null) 
				return result;

			result = GetFormFilterByDimensionID(dimensionID, this.Pages);
			if (result != null) 
				return result;

			result = GetFormFilterByDimensionID(dimensionID, this.Restrictions);

			return result; 			
		}


		public FormFilterVO GetFormFilterByDimensionID(string dimensionID, List<FormFilterVO> filters)
		{
			foreach (FormFilterVO fe in filters)
			{
				// String equality here is ordinal and case-sensitive.
				if (fe.DimensionId == dimensionID)
					return fe;
			}

			return null;
		}

		public string GetDimensionType(string dimensionCode)
		{
			// Checks the axes in the same order as GetFormFilterByDimensionID. Returns "row",
			// "column", "page" or "restriction", or an empty string when the dimension is on no
			// axis.
			if (this.Rows.Find(ff => ff.DimensionId == dimensionCode) != null)
				return "row";
			else if (this.Columns.Find(ff => ff.DimensionId == dimensionCode) != null)
				return "column";
			else if (this.Pages.Find(ff => ff.DimensionId == dimensionCode) != null)
				return "page";
			else if (this.Restrictions.Find(ff => ff.DimensionId == dimensionCode) != null)
				return "restriction";

			return string.Empty;
		}

		
		/// <summary>
		/// Cria o nome do form, através do ID Pai com o nome atual
		/// </summary>
		public string CreateName()
		{
			//o nó não pode ser pai de si próprio no xml
			if (this.Parent != null && this.ParentID == this.Id)
			{
				// Clears a self-reference before building the path. This only happens while Parent
				// is set; when Parent is already null, a ParentID equal to Id is left as it is.
				this.Parent = null;
				this.ParentID = String.Empty;
			}

			// Folders get a trailing slash so children can be appended right after their path.
			string portFolder = String.Empty;
			if (this.Folder)
				portFolder = "/";

			string result = null;
			// A root folder "Sales" gives "/Sales/". A form "Budget" whose parent XML name is
			// "/Sales/" gives "/Sales/Budget". The parent branch expects Parent.XML to be set.
			if (this.Parent == null)
				result = "/" + this.Name + portFolder;
			else
				result = this.Parent.XML.getXmlName() + this.Name + portFolder;

			return result;
		}

		/// <summary>
		/// Faz a associação dos dados básico da dimension pelo código
		/// atualiza a "lista" de relacionamento com as dimensões
		/// </summary>
		/// <param name="dimRels"></param>
		public void Load(List<DimensionRelationshipVO> dimRels)
        {
            if (this.FormDimensionRelationship != null)
            {
				// Walks backwards so RemoveAt does not shift entries that have not been visited
				// yet.
				for (int i = this.FormDimensionRelationship.Count -1; i >= 0; i--)
                {
					FormDimensionRelationshipVO fdr = this.FormDimensionRelationship[i];
					
					if (fdr == null)
                    {
						this.FormDimensionRelationship.RemoveAt(i);
						continue;
					}

					// Each entry resolves its relationship from dimRels. An entry whose
					// DimensionRelationship is still null afterwards is removed below, together
					// with any null entries.
					fdr.Load(dimRels);
                  
                    //verifica se o relacionamento com o form foi deletado
                    if (fdr.DimensionRelationship == null)
                    {
						this.FormDimensionRelationship.RemoveAt(i);						
                    }
                }
            }
        }

        /// <summary>
        /// Grava os dados alterados dos objetos filhos, necessários ao FORM
        /// </summary>
        public void Save()
        {
            if (this.FormDimensionRelationship != null)
            {
                // Pushes each relationship's changes. Running Load first removes the null entries
                // this loop would otherwise reach.
                foreach (FormDimensionRelationshipVO fdr in this.FormDimensionRelationship)
                {
                    fdr.Save();
                }
            }
        }

		/// <summary>
		/// Verifica se algum membro calculado está em uso no form,
		/// para evitar que se delete um membro calculado que está em uso.
		/// </summary>
		public bool MemberCalculatedIsInUse()
		{
            // Checks only columns and rows; calculated members placed in pages or restrictions are
            // not counted.
            if (MemberCalculatedIsInUse(this.columns))
                return true;

			if (MemberCalculatedIsInUse(this.rows))
                return true;
			
			return false;
		}

		public bool MemberCalculatedIsInUse(List<FormFilterVO> formFilters)
		{
			int? memberCalculatedIndex = null;
			foreach (FormFilterVO filter in formFilters)
			{
				// Stops at the first member whose MemberCalculatedIndex has a value. An index of 0
				// counts as in use. Scanning backwards does not change the result.
				for (int j = filter.Members.Count - 1; j >= 0; j--)
				{
					memberCalculatedIndex = filter.Members[j].MemberCalculatedIndex;
					if (memberCalculatedIndex.HasValue)
						return true;
				}
			}
			return false;
		}
		
		public bool MemberCalculatedIsInUse(FormFilterVO filter)
		{
			int? memberCalculatedIndex = null;
			// Same test as the list overload, applied to the members of a single filter.
			for (int j = filter.Members.Count - 1; j >= 0; j--)
			{
				memberCalculatedIndex = filter.Members[j].MemberCalculatedIndex;
				if (memberCalculatedIndex.HasValue)
					return true;
			}
			return false;
		}

		public bool HasImageUrlInForm(CubeVO cube)
		{
			foreach (FormFilterVO filter in this.Rows)
			{
				// For each row filter, looks up its dimension in the cube and takes that
				// dimension's first IMAGEURL attribute. It returns true when any member of the
				// filter uses that attribute's id.
				DimensionVO dim = cube.GetDimensionById(filter.DimensionId);
				AttributeVO attribute = dim.getAttributes().Find(delegate(AttributeVO a) { return a.getAttributeType() == attributeTypes.IMAGEURL; });

				if (attribute != null && filter.Members.Find(delegate(FormFilterMemberVO m) { return m.AttributeId == attribute.getId(); }) != null)
					return true;
			}

			foreach (FormFilterVO filter in this.Columns)
			{
				// Same check for the column filters. Pages and restrictions are not checked.
				DimensionVO dim = cube.GetDimensionById(filter.DimensionId);
				AttributeVO attribute = dim.getAttributes().Find(delegate(AttributeVO a) { return a.getAttributeType() == attributeTypes.IMAGEURL; });

				if (attribute != null && filter.Members.Find(delegate(FormFilterMemberVO m) { return m.AttributeId == attribute.getId(); }) != null)
					return true;
			}

			return false;
		}
		
		public bool HasChangedStructure(FormVO formBefore)
		{
			// Only these two time-filter flags count as a structure change. Differences in filters
			// or any other option return false. formBefore must not be null.
			if (this.ShowFilterYearInPage != formBefore.ShowFilterYearInPage)
				return true;

			if (this.ShowRolloutMonth != formBefore.ShowRolloutMonth)
				return true;

			return false;
		}

		#endregion

    }
}

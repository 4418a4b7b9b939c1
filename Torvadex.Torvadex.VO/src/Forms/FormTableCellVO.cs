/*
 * Holds one cell of a form table: its row and column position, the row and column dimension
 * members that address it, numeric and text values, edit and permission flags, and display
 * settings that change with the sign of the value. The formatting methods turn Value into text
 * according to CellType, applying IsPercentage, Absolute, Decimals and the prefix, suffix and
 * separator flag chosen by sign. Member lookups and context dictionaries combine the cell's own
 * row and column members with the selected members of the owning table's restrictions, which are
 * reached through the owning cell collection. The context map is cached, and only the RowMembers
 * and ColumnMembers setters reset it. IsPercentage is computed on its first read and then kept.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.DataLoad;
using Torvadex.Torvadex.VO.Security;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Representa uma célula de um formulário.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class FormTableCellVO
    {
        #region Structures

        public const int BUTTON_SIZE = 21;
        public const int BUTTON_SIZE_IMAGE = 16;
        /// <summary>
        /// Number of spaces per Indent level in GetShowValueText; for example, Indent 3 yields 12
        /// leading spaces.
        /// </summary>
        public const int INDENT_SIZE = 4;

        #endregion

        #region Properties

        #region Public

        /// <summary>
        /// Set only by the constructor and read-only afterwards. HasPercentage,
        /// GetMemberByDimensionID and the context builders all reach the table's restrictions
        /// through it, so those calls need it to be non-null.
        /// </summary>
        [DataMember]
        private FormTableCellCollectionVO formTableCellCollection;
        public FormTableCellCollectionVO FormTableCellCollection
        {
            get { return formTableCellCollection; }
        }

        [DataMember]
        private string valueErrorMessage;
        public string ValueErrorMessage
        {
            get { return valueErrorMessage; }
            set { valueErrorMessage = value; }
        }

        [DataMember]
        private decimal? value;
        public decimal? Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        [DataMember]
        private decimal? valueNew;
        public decimal? ValueNew
        {
            get
            {
                return valueNew;
            }
            set
            {
                valueNew = value;
            }
        }

        [DataMember]
        private string _valueText;
        public string ValueText
        {
            get
            {
                return _valueText;
            }
            set
            {
                _valueText = value;
            }
        }

        [DataMember]
        private string _valueTextNew;
        public string ValueTextNew
        {
            get
            {
                return _valueTextNew;
            }
            set
            {
                _valueTextNew = value;
            }
        }

        [DataMember]
        private string _valueTextFileName;
        public string ValueTextFileName
        {
            get
            {
                return _valueTextFileName;
            }
            set
            {
                _valueTextFileName = value;
            }
        }        

        [DataMember]
        private int rowIndex;
        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        [DataMember]
        private int columnIndex;
        public int ColumnIndex
        {
            get { return columnIndex; }
            set { columnIndex = value; }
        }

        /// <summary>
        /// Reassigning this collection clears the cached context. Adding or removing items inside
        /// the existing collection does not clear it.
        /// </summary>
        [DataMember]
        private FormTableDimensionMemberCollectionVO rowMembers;
        public FormTableDimensionMemberCollectionVO RowMembers
        {
            
            get { return rowMembers; }
            set 
            { 
                rowMembers = value;
                ClearCache();
            }
        }
        
        [DataMember]
        private FormTableDimensionMemberCollectionVO columnMembers;
        public FormTableDimensionMemberCollectionVO ColumnMembers
        {
            get { return columnMembers; }
            set
            {
                columnMembers = value;
                ClearCache();
            }
        }

        [DataMember]
        private bool editable;
        public bool Editable
        {
            get { return editable; }
            set { editable = value; }
        }

        [DataMember]
        private bool editableOriginal;
        public bool EditableOriginal
        {
            get { return editableOriginal; }
            set { editableOriginal = value; }
        }

        [DataMember]
        private FormTableCellEditableReasonType _editableReason;
        public FormTableCellEditableReasonType EditableReason
        {
            get { return _editableReason; }
            set { _editableReason = value; }
        }
        
        [DataMember]
        private List<string> _editableReasonParameters = new List<string>();
        public List<string> EditableReasonParameters
        {
            get
            {
                return _editableReasonParameters;
            }
            set
            {
                _editableReasonParameters = value;
            }
        }

        [DataMember]
        private bool visible = true;
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        [DataMember]
        private bool modified;
        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        [DataMember]
        private bool ratio;
        public bool Ratio
        {
            get { return ratio; }
            set { ratio = value; }
        }

        [DataMember]
        private bool ratioChild;
        public bool RatioChild
        {
            get { return ratioChild; }
            set { ratioChild = value; }
        }

        /// <summary>
        /// Number of places used by the numeric branch of GetShowValue when it builds the "N"
        /// format.
        /// </summary>
        [DataMember]
        private int decimals = 2;
        public int Decimals
        {
            get { return decimals; }
            set { decimals = value; }
        }

        [DataMember]
        private bool hasDetails;
        public bool HasDetails
        {
            get { return hasDetails; }
            set { hasDetails = value; }
        }

        [DataMember]
        private bool hasDetailsValue;
        public bool HasDetailsValue
        {
            get { return hasDetailsValue; }
            set { hasDetailsValue = value; }
        }

        [DataMember]
        private bool isCalculatedByFormula;
        public bool IsCalculatedByFormula
        {
            get { return isCalculatedByFormula; }
            set { isCalculatedByFormula = value; }
        }

        [DataMember]
        private FormulaVO _formula;
        public FormulaVO Formula
        {
            get { return _formula; }
            set { _formula = value; }
        }

        /// <summary>
        /// This field has no DataMember attribute, so it is not part of the data contract and is
        /// not carried when the object is serialized that way.
        /// </summary>
        private FormulaSpecialVO _formulaSpecial;
        public FormulaSpecialVO FormulaSpecial
        {
            get { return _formulaSpecial; }
            set { _formulaSpecial = value; }
        }

        /// <summary>
        /// A null value means the flag has not been computed yet. Because it is a DataMember, a
        /// value that has already been resolved travels with the object.
        /// </summary>
        [DataMember]
        private bool? isPercentage = null;
        /// <summary>
        /// On the first read, HasPercentage is called and its result is stored. Later changes to
        /// the members or to the collection flag are not reflected unless the setter is used.
        /// </summary>
        public bool IsPercentage
        {
            get
            {
                if (!isPercentage.HasValue)
                {
                    this.isPercentage = this.HasPercentage();
                }

                return isPercentage.Value;
            }
            set
            {
                this.isPercentage = value;
            }
        }

        [DataMember]
        private bool _roleAllow = true;
        public bool RoleAllow
        {
            get
            {
                return _roleAllow;
            }
            set
            {
                _roleAllow = value;
            }
        }

        [DataMember]
        private bool _roleAllowWrite = true;
        public bool RoleAllowWrite
        {
            get
            {
                return _roleAllowWrite;
            }
            set
            {
                _roleAllowWrite = value;
            }
        }

        [DataMember]
        private bool _dimensionRelationshipAllow = true;
        public bool DimensionRelationshipAllow
        {
            get
            {
                return _dimensionRelationshipAllow;
            }
            set
            {
                _dimensionRelationshipAllow = value;
            }
        }

        [DataMember]
        private bool _transferEmployeeAllow = true;
        public bool TransferEmployeeAllow
        {
            get
            {
                return _transferEmployeeAllow;
            }
            set
            {
                _transferEmployeeAllow = value;
            }
        }

        [DataMember]
        private int? _dataLinkId;
        public int? DataLinkId
        {
            get
            {
                return _dataLinkId;
            }
            set
            {
                _dataLinkId = value;
            }
        }

        [DataMember]
        private FormTableCellType _cellType;
        public FormTableCellType CellType
        {
            get { return _cellType; }
            set { _cellType = value; }
        }

        [DataMember]
        private LinkedListVO _linkedList;
        public LinkedListVO LinkedList
        {
            get { return _linkedList; }
            set { _linkedList = value; }
        }        

        /// <summary>
        /// List cells count as text here. However, GetFormattedValue and GetShowValue treat only
        /// Text cells as ValueText; List cells are handled through the numeric Value.
        /// </summary>
        public bool IsText
        {
            get
            {
                return this.CellType == FormTableCellType.Text ||
                       this.CellType == FormTableCellType.List;
            }
        }

        [DataMember]
        private DataTableColumnVO _dataTableColumn;
        public DataTableColumnVO DataTableColumn
        {
            get { return _dataTableColumn; }
            set { _dataTableColumn = value; }
        }

        [DataMember]
        private int? _valuePK;
        public int? ValuePK
        {
            get { return _valuePK; }
            set { _valuePK = value; }
        }

        [DataMember]
        private bool? _removed = null;
        public bool? Removed
        {
            get { return _removed; }
            set { _removed = value; }
        }

        [DataMember]
        private RoleTorvadexVO _roleAllowRow;
        public RoleTorvadexVO RoleAllowRow
        {
            get { return _roleAllowRow; }
            set { _roleAllowRow = value; }
        }

        [DataMember]
        private RoleTorvadexVO _roleAllowReadRow;
        public RoleTorvadexVO RoleAllowReadRow
        {
            get { return _roleAllowReadRow; }
            set { _roleAllowReadRow = value; }
        }

        [DataMember]
        private List<FormTableCellButtonType> _buttons = new List<FormTableCellButtonType>();
        public List<FormTableCellButtonType> Buttons
        {
            get { return _buttons; }
            set { _buttons = value; }
        }

        [DataMember]
        private bool hasFile = false;
        public bool HasFile
        {
            get { return hasFile; }
            set { hasFile = value; }
        }

        /// <summary>
        /// Returns null when Value is null. For a List cell, it passes Value as an int to
        /// LinkedList.GetMappingValue and parses the result as an int. Any other cell type casts
        /// Value to int, which drops the fraction; for example, 3.7 becomes 3.
        /// </summary>
        public int? ValueCode
        {
            get
            {
                int? value_code = null;

                if (this.CellType == FormTableCellType.List)
                {
                    if (!this.Value.HasValue)
                    {
                        return null;
                    }

                    int int_value_code;

                    // If the mapped text is not a valid integer, value_code stays null instead of
                    // throwing an exception.
                    if (int.TryParse(this.LinkedList.GetMappingValue((int)this.Value.Value), out int_value_code))
                    {
                        value_code = int_value_code;
                    }
                }
                else
                {
                    if (!this.Value.HasValue)
                    {
                        return null;
                    }

                    value_code = (int)this.Value.Value;
                }

                return value_code;
            }
        }

        [DataMember]
        private bool _canAllowDataAllocation;
        public bool CanAllowDataAllocation
        {
            get { return _canAllowDataAllocation; }
            set { _canAllowDataAllocation = value; }
        }

        [DataMember]
        private bool _absolute;
        public bool Absolute
        {
            get { return _absolute; }
            set { _absolute = value; }
        }

        /// <summary>
        /// Chooses PrefixPositive, PrefixNegative or PrefixZero by the sign of Value. A null Value
        /// is treated like zero. For example, -5 selects PrefixNegative.
        /// </summary>
        public string Prefix
        {
            get
            {
                if (!this.Value.HasValue)
                {
                    return PrefixZero;
                }

                if (this.Value.Value > decimal.Zero)
                {
                    return PrefixPositive;
                }
                else if (this.Value.Value < decimal.Zero)
                {
                    return PrefixNegative;
                }
                else
                {
                    return PrefixZero;
                }
            }
        }

        [DataMember]
        private string _prefixPositive;
        public string PrefixPositive
        {
            get { return _prefixPositive; }
            set { _prefixPositive = value; }
        }        

        [DataMember]
        private string _prefixNegative;
        public string PrefixNegative
        {
            get { return _prefixNegative; }
            set { _prefixNegative = value; }
        }        

        [DataMember]
        private string _prefixZero;
        public string PrefixZero
        {
            get { return _prefixZero; }
            set { _prefixZero = value; }
        }        

        /// <summary>
        /// Uses the same sign rule as Prefix: a positive Value gives SuffixPositive, a negative one
        /// gives SuffixNegative, and zero or null give SuffixZero.
        /// </summary>
        public string Suffix
        {
            get
            {
                if (!this.Value.HasValue)
                {
                    return SuffixZero;
                }

                if (this.Value.Value > decimal.Zero)
                {
                    return SuffixPositive;
                }
                else if (this.Value.Value < decimal.Zero)
                {
                    return SuffixNegative;
                }
                else
                {
                    return SuffixZero;
                }
            }
        }

        public string SuffixPositive
        {
            get { return _suffixPositive; }
            set { _suffixPositive = value; }
        }
        [DataMember]
        private string _suffixPositive;
        

        [DataMember]
        private string _suffixNegative;
        public string SuffixNegative
        {
            get { return _suffixNegative; }
            set { _suffixNegative = value; }
        }        

        [DataMember]
        private string _suffixZero;
        public string SuffixZero
        {
            get { return _suffixZero; }
            set { _suffixZero = value; }
        }

        /// <summary>
        /// Zero and null always return false. Only a strictly positive or strictly negative Value
        /// reads its matching flag.
        /// </summary>
        public bool DisableThousandSeparator
        {
            get
            {
                if (!this.Value.HasValue)
                {
                    return false;
                }

                if (this.Value.Value > decimal.Zero)
                {
                    return DisableThousandSeparatorPositive;
                }
                else if (this.Value.Value < decimal.Zero)
                {
                    return DisableThousandSeparatorNegative;
                }
                else
                {
                    return false;
                }
            }
        }

        [DataMember]
        private bool _disableThousandSeparatorPositive;
        public bool DisableThousandSeparatorPositive
        {
            get { return _disableThousandSeparatorPositive; }
            set { _disableThousandSeparatorPositive = value; }
        }        

        [DataMember]
        private bool _disableThousandSeparatorNegative;
        public bool DisableThousandSeparatorNegative
        {
            get { return _disableThousandSeparatorNegative; }
            set { _disableThousandSeparatorNegative = value; }
        }

        [DataMember]
        private int? _decimalsPositive;
        public int? DecimalsPositive
        {
            get { return _decimalsPositive; }
            set { _decimalsPositive = value; }
        }        

        [DataMember]
        private int? _decimalsNegative;
        public int? DecimalsNegative
        {
            get { return _decimalsNegative; }
            set { _decimalsNegative = value; }
        }        

        [DataMember]
        private int? _decimalsZero;
        public int? DecimalsZero
        {
            get { return _decimalsZero; }
            set { _decimalsZero = value; }
        }

        [DataMember]
        private string _colorPositive;
        public string ColorPositive
        {
            get { return _colorPositive; }
            set { _colorPositive = value; }
        }        

        [DataMember]
        private string _colorNegative;
        public string ColorNegative
        {
            get { return _colorNegative; }
            set { _colorNegative = value; }
        }        

        [DataMember]
        private string _colorZero;
        public string ColorZero
        {
            get { return _colorZero; }
            set { _colorZero = value; }
        }

        /// <summary>
        /// Marked NonSerialized and XmlIgnore, and has no DataMember attribute, so it comes back
        /// null after any of these serializations and has to be assigned again.
        /// </summary>
        [XmlIgnore]
        [System.NonSerialized]
        private MemberCalculatedVO _memberCalculated;
        public MemberCalculatedVO MemberCalculated
        {
            get { return _memberCalculated; }
            set { _memberCalculated = value; }
        }

        [XmlIgnore]
        [System.NonSerialized]
        private MemberCalculatedVO _memberCalculatedAlive;
        public MemberCalculatedVO MemberCalculatedAlive
        {
            get { return _memberCalculatedAlive; }
            set { _memberCalculatedAlive = value; }
        }

        [DataMember]
        private int? _dataFormFilterColumnIndex;
        public int? DataFormFilterColumnIndex
        {
            get { return _dataFormFilterColumnIndex; }
            set { _dataFormFilterColumnIndex = value; }
        }

        [DataMember]
        private int? _indent;
        public int? Indent
        {
            get { return _indent; }
            set { _indent = value; }
        }

        /// <summary>
        /// Cache filled by CreateContext and emptied by ClearCache. It is excluded from
        /// serialization, so it is rebuilt on first use after the object is deserialized.
        /// </summary>
        [XmlIgnore]
        [System.NonSerialized]
        private Dictionary<string, string> _context;

        [XmlIgnore]
        [System.NonSerialized]
        private Dictionary<string, string> _properties;
        public Dictionary<string, string> Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        #endregion

        #endregion

        #region Ctors

        /// <summary>
        /// Stores the owning collection and the cell's coordinates. The member collections are left
        /// null, so RowMembers and ColumnMembers must be assigned before the member-based methods
        /// are called.
        /// </summary>
        public FormTableCellVO(FormTableCellCollectionVO formTableCellCollection, int rowIndex, int columnIndex)
        {
            this.formTableCellCollection = formTableCellCollection;
            this.rowIndex = rowIndex;
            this.columnIndex = columnIndex;
            this.Buttons = new List<FormTableCellButtonType>();
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// If the owning collection has a HasPercentageInPagesRestrictions value, that value
        /// decides the result. Otherwise the result is true if any row member, then any column
        /// member, is a percentage. A null RowMembers returns false before the column members are
        /// examined.
        /// </summary>
        private bool HasPercentage()
        {
            if (this.FormTableCellCollection.HasPercentageInPagesRestrictions.HasValue)
            {
                return this.FormTableCellCollection.HasPercentageInPagesRestrictions.Value;
            }
            else
            {
                if (this.RowMembers == null)
                {
                    return false;
                }

                foreach (FormTableDimensionMemberVO fmmRow in this.RowMembers)
                {
                    if (fmmRow.IsPercentage)
                    {
                        return true;
                    }
                }

                foreach (FormTableDimensionMemberVO fmmColumn in this.ColumnMembers)
                {
                    if (fmmColumn.IsPercentage)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true as soon as any row or column member is flagged as calculated. Both member
        /// collections must be non-null.
        /// </summary>
        public bool HasCalculatedMember()
        {
            foreach (FormTableDimensionMemberVO fmmRow in this.RowMembers)
            {
                if (fmmRow.IsCalculatedMember)
                {
                    return true;
                }
            }

            foreach (FormTableDimensionMemberVO fmmColumn in this.ColumnMembers)
            {
                if (fmmColumn.IsCalculatedMember)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first non-null MemberCalculated among the row members, then among the column
        /// members; each side can be skipped with its flag. Returns null when nothing matches or
        /// both flags are false.
        /// </summary>
        public MemberCalculatedVO GetCalculatedMember(bool checkRow = true, bool checkColumn = true)
        {
            if (checkRow)
            {
                foreach (FormTableDimensionMemberVO fmmRow in this.RowMembers)
                {
                    if (fmmRow.MemberCalculated != null)
                    {
                        return fmmRow.MemberCalculated;
                    }
                }
            }
            
            if (checkColumn)
            {
                foreach (FormTableDimensionMemberVO fmmColumn in this.ColumnMembers)
                {
                    if (fmmColumn.MemberCalculated != null)
                    {
                        return fmmColumn.MemberCalculated;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns false as soon as a calculated row or column member reports that it cannot break
        /// back, and true when no member is calculated. Any member with IsCalculatedMember set is
        /// expected to have a non-null MemberCalculated.
        /// </summary>
        public bool CanCalculatedMemberBreakBack()
        {
            foreach (FormTableDimensionMemberVO fmmRow in this.RowMembers)
            {
                if (fmmRow.IsCalculatedMember && !fmmRow.MemberCalculated.CanBreakBack())
                {
                    return false;
                }
            }

            foreach (FormTableDimensionMemberVO fmmColumn in this.ColumnMembers)
            {
                if (fmmColumn.IsCalculatedMember && !fmmColumn.MemberCalculated.CanBreakBack())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Searches the row members, then the column members, then the table's restrictions, and
        /// the first match wins. A match on a restriction returns the member selected for it.
        /// Returns null when the dimension is found nowhere.
        /// </summary>
        public FormTableDimensionMemberVO GetMemberByDimensionID(string dimensionID)
        {
            foreach (FormTableDimensionMemberVO fmmRow in RowMembers)
            {
                if (fmmRow.Dimension.Id == dimensionID)
                {
                    return fmmRow;
                }
            }

            foreach (FormTableDimensionMemberVO fmmColumn in ColumnMembers)
            {
                if (fmmColumn.Dimension.Id == dimensionID)
                {
                    return fmmColumn;
                }
            }

            foreach (FormTableDimensionVO fmrRestriction in FormTableCellCollection.FormTable.Restrictions)
            {
                if (fmrRestriction.Id == dimensionID)
                {
                    return fmrRestriction.MemberSelected;
                }
            }

            return null;
        }

        /// <summary>
        /// Produces a plain, editable form of the value with no prefix, suffix or Decimals
        /// rounding. Text cells return ValueText and a null Value returns an empty string.
        /// </summary>
        public string GetFormattedValue(CultureInfo culture)
        {
            if (this.CellType == FormTableCellType.Text)
            {
                return this.ValueText;
            }
            else if (this.Value.HasValue)
            {
                if (this.CellType == FormTableCellType.Integer)
                {
                    // The parameterless decimal.ToString uses the current culture, not the culture
                    // argument.
                    return this.Value.Value.ToString();
                }
                else
                {
                    decimal value = this.Value.Value;
                    if (this.IsPercentage)
                    {
                        value = value * 100;
                    }

                    // The custom format allows up to 14 decimals and no group separators. The '#'
                    // placeholders emit no leading zero, so 0.5 gives ".5" and 0 gives an empty
                    // string. For example, a percentage Value of 0.125 is multiplied to 12.5 and
                    // shown as "12.5" in a culture that uses a dot.
                    return value.ToString("#.##############", culture);
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the display text by branching on CellType. Text cells use the indented ValueText.
        /// For a null Value, the result is "%" when the cell is a percentage and null otherwise.
        /// List cells show the description of the matching item, Date cells show a date, and
        /// Integer cells show the plain number, or an empty string for zero. All other cells go
        /// through the full numeric formatting path below.
        /// </summary>
        public string GetShowValue(CultureInfo culture, bool addPrefixSuffix = true)
        {
            if (this.CellType == FormTableCellType.Text)
            {
                return GetShowValueText();
            }
            else if (!this.Value.HasValue)
            {
                if (this.IsPercentage)
                {
                    return "%";
                }

                return null;
            }

            // Returns the Description of the first linked list item whose Code equals Value. If no
            // item matches, it returns an empty string.
            if (CellType == FormTableCellType.List)
            {
                foreach (LinkedListItemVO item in this.LinkedList.LinkedListItems)
                {
                    if (item.Code == this.Value.Value)
                    {
                        return item.Description;
                    }
                }

                return string.Empty;
            }
            else if (CellType == FormTableCellType.Date)
            {
                if (!this.Value.HasValue)
                {
                    return string.Empty;
                }

                // Value is read as a number of days added to MemberVO.BaseDateToConvert and shown
                // with the culture's short date pattern. For example, Value 10 gives the base date
                // plus ten days, and any fraction is not shown.
                DateTime valueDate = MemberVO.BaseDateToConvert;
                double valueDouble = Convert.ToDouble(this.Value.Value);
                valueDate = valueDate.AddDays(valueDouble);

                return valueDate.ToString(culture.DateTimeFormat.ShortDatePattern);
            }
            else
            {
                if (CellType == FormTableCellType.Integer)
                {
                    if (this.Value.Value == decimal.Zero)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return this.Value.Value.ToString();
                    }
                }
                else
                {
                    // The steps run in a fixed order: scale by 100 for percentages, take the
                    // absolute value if Absolute is set, format with Decimals places, remove the
                    // separator, then append "%".
                    decimal value = this.Value.Value;
                    if (IsPercentage)
                    {
                        value = value * 100;
                    }

                    if (this.Absolute)
                    {
                        value = System.Math.Abs(value);
                    }

                    // "N" formatting rounds to Decimals places and inserts group separators. For
                    // example, with Decimals 2 and the en-US culture, 1234.567 becomes "1,234.57".
                    string valueText = value.ToString(string.Format("N{0}", this.Decimals), culture.NumberFormat);
                    if (this.DisableThousandSeparator)
                    {
                        valueText = valueText.Replace(culture.NumberFormat.CurrencyGroupSeparator, string.Empty);
                    }

                    if (this.IsPercentage)
                    {
                        valueText += "%";
                    }

                    // Prefix and Suffix are chosen from the sign of the original Value, not the
                    // absolute one. For example, an Absolute cell with Value -0.1234 and
                    // IsPercentage shows PrefixNegative + "12.34%" + SuffixNegative. A null prefix
                    // or suffix is treated as empty.
                    if (addPrefixSuffix)
                    {
                        return string.Format("{0}{1}{2}", this.Prefix ?? string.Empty, valueText, this.Suffix ?? string.Empty);
                    }
                    else
                    {
                        return valueText;
                    }
                }
            }
        }

        /// <summary>
        /// Indents ValueText by Indent times INDENT_SIZE spaces. A null or zero Indent leaves the
        /// text unchanged.
        /// </summary>
        private string GetShowValueText()
        {
            string valueText = this.ValueText;
            if (this.Indent == null || this.Indent.Value == 0)
            {
                return valueText;
            }
            else
            {
                return string.Format("{0}{1}", new string(' ', this.Indent.Value * INDENT_SIZE), valueText);
            }
        }

        private decimal Truncate(decimal value, int decimals)
        {
            var parts = value.ToString(CultureInfo.InvariantCulture).Split('.');
            var final = string.Empty;
            if (parts.Length > 1)
                final = parts[1].Substring(0, System.Math.Min(decimals, parts[1].Length));
            return decimal.Parse(parts[0] + "." + final, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// First compares the row and column member counts, before any dimension is ignored. It
        /// then checks that every member ID of this cell, after ignoring the given dimension,
        /// appears in the other cell's ID list. Order does not matter.
        /// </summary>
        public bool IsEqual(FormTableCellVO cell, DimensionVO ignoreDimension)
        {
            if (cell.RowMembers.Count != this.RowMembers.Count ||
                cell.ColumnMembers.Count != this.ColumnMembers.Count)
            {
                return false;
            }

            List<string> myCells = this.GetCellMembersIds(this, ignoreDimension);
            List<string> listCells = this.GetCellMembersIds(cell, ignoreDimension);

            for (int i = 0; i < myCells.Count; i++)
            {
                if (!listCells.Contains(myCells[i]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The counts must match and each ID of this cell must be in the list. For example, the IDs
        /// ["A","B"] match the list ["B","A"] but not ["A","B","C"].
        /// </summary>
        public bool IsEqual(List<string> cellMembersIds)
        {
            List<string> myCells = this.GetCellMembersIds(this, null);

            if (myCells.Count != cellMembersIds.Count)
            {
                return false;
            }

            for (int i = 0; i < myCells.Count; i++)
            {

                if (!cellMembersIds.Contains(myCells[i]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Lists the member IDs of this cell, row members first and then column members. Any member
        /// whose dimension ID equals the ignored dimension's getId() is skipped; passing null keeps
        /// all of them.
        /// </summary>
        public List<string> GetCellMembersIds(DimensionVO ignoreDimension)
        {
            List<string> cellMemberIds = new List<string>();

            for (int i = 0; i < RowMembers.Count; i++)
            {
                if (ignoreDimension == null || ignoreDimension.getId() != RowMembers[i].Dimension.Id)
                    cellMemberIds.Add(RowMembers[i].Id);
            }

            for (int i = 0; i < ColumnMembers.Count; i++)
            {
                if (ignoreDimension == null || ignoreDimension.getId() != ColumnMembers[i].Dimension.Id)
                    cellMemberIds.Add(ColumnMembers[i].Id);
            }

            return cellMemberIds;
        }

        /// <summary>
        /// Works the same way as the public overload, but reads the members of the given cell.
        /// IsEqual uses it to build both ID lists.
        /// </summary>
        internal List<string> GetCellMembersIds(FormTableCellVO cell, DimensionVO ignoreDimension)
        {
            List<string> cellMemberIds = new List<string>();

            for (int i = 0; i < cell.RowMembers.Count; i++)
            {
                if (ignoreDimension == null || ignoreDimension.getId() != cell.RowMembers[i].Dimension.Id)
                    cellMemberIds.Add(cell.RowMembers[i].Id);
            }

            for (int i = 0; i < cell.ColumnMembers.Count; i++)
            {
                if (ignoreDimension == null || ignoreDimension.getId() != cell.ColumnMembers[i].Dimension.Id)
                    cellMemberIds.Add(cell.ColumnMembers[i].Id);
            }

            return cellMemberIds;
        }

        /// <summary>
        /// When useCache is false or nothing is cached, the map is rebuilt and replaces the cache.
        /// With mustClone, callers get a copy they can change freely. Without it, they get the
        /// cached instance itself, and any change they make alters what later calls return.
        /// </summary>
        public Dictionary<string, string> CreateContext(bool useCache = true, bool mustClone = true)
        {
            if (!useCache || _context == null)
            {
                _context = CreateContextInternal();
            }

            if (!mustClone)
            {
                return _context;
            }
            return new Dictionary<string, string>(_context);
        }

        /// <summary>
        /// Maps each dimension ID to a member ID: first the row members, then the column members,
        /// then each restriction's selected member. Dictionary.Add throws if the same dimension ID
        /// comes up twice across these sources.
        /// </summary>
        private Dictionary<string, string> CreateContextInternal()
        {
            var context = new Dictionary<string, string>();
            foreach (var fmm in this.RowMembers)
            {
                context.Add(fmm.Dimension.Id, fmm.Id);
            }
            foreach (var fmm in this.ColumnMembers)
            {
                context.Add(fmm.Dimension.Id, fmm.Id);
            }
            foreach (var fmr in this.FormTableCellCollection.FormTable.Restrictions)
            {
                context.Add(fmr.Id, fmr.MemberSelected.Id);
            }

            return context;
        }

        /// <summary>
        /// Builds an uncached map like CreateContextInternal. The difference is that ".DATAMEMBER"
        /// is appended to a restriction's member ID whenever its selected member has a Member with
        /// children.
        /// </summary>
        public Dictionary<string, string> CreateContextCellDetail()
        {
            var context = new Dictionary<string, string>();
            foreach (var fmm in this.RowMembers)
            {
                context.Add(fmm.Dimension.Id, fmm.Id);
            }
            foreach (var fmm in this.ColumnMembers)
            {
                context.Add(fmm.Dimension.Id, fmm.Id);
            }
            foreach (var fmr in this.FormTableCellCollection.FormTable.Restrictions)
            {
                context.Add(fmr.Id, string.Format("{0}{1}", fmr.MemberSelected.Id, fmr.MemberSelected.Member != null && fmr.MemberSelected.Member.HasChildren ? ".DATAMEMBER" : ""));
            }

            return context;
        }

        private void ClearCache()
        {
            _context = null;
        }

        #endregion

        #endregion
    }
}

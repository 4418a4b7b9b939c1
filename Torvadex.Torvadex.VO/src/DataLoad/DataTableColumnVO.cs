/*
 * Describes one column of a data table, with the current value and an Original* value for name,
 * data type, nullability, text length, formula and alias. The Has*Changed properties compare each
 * pair so a caller can tell what differs from the loaded state. It also supplies display names,
 * copies the column for import or reuse, and compares columns by their storage fields. Only
 * members marked DataMember take part in data contract serialization; ColumnNameVisible,
 * NameVisible and the change checks are computed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    [DataContract]
    public class DataTableColumnVO
    {
        [DataMember]
        public int Code { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string ColumnName { get; set; }
        /// <summary>
        /// A non-default ViewType adds the code: ColumnName "amount" with Code 12 gives
        /// "amount_12"; with the default ViewType it returns ColumnName.
        /// </summary>
        public string ColumnNameVisible
        {
            get
            {
                if (this.ViewType != default(DataTableColumnViewType))
                {
                    return string.Format("{0}_{1}", ColumnName, Code);
                }
                return ColumnName;
            }
        }
        [DataMember]
        public bool IsDBNull { get; set; }
        [DataMember]
        public int DecimalPrecision { get; set; }
        [DataMember]
        public int DecimalScale { get; set; }
        [DataMember]
        public int? TextLength { get; set; }
        [DataMember]
        public bool Deleted { get; set; }

        [DataMember]
        public string OriginalName { get; set; }

        /// <summary>
        /// A Code of 0 marks a column that has no stored code yet.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return this.Code == 0;
            }
        }
        /// <summary>
        /// Compares the current data type with OriginalDataType.
        /// </summary>
        public bool IsDataTypeChanged
        {
            get
            {
                return DataType != OriginalDataType;
            }
        }
        /// <summary>
        /// Strings compare by value, so a null name against a null OriginalName counts as
        /// unchanged.
        /// </summary>
        public bool HasNameChanged
        {
            get
            {
                return this.Name != this.OriginalName;
            }
        }
        public bool HasAliasChanged
        {
            get
            {
                return this.Alias != this.OriginalAlias;
            }
        }
        public bool HasNullableChanged
        {
            get
            {
                return this.IsDBNull != this.OriginalIsDBNull;
            }
        }
        /// <summary>
        /// Nullable comparison: null against null is unchanged, while null against 50 counts as
        /// changed.
        /// </summary>
        public bool HasTextLengthChanged
        {
            get
            {
                return TextLength != OriginalTextLength;
            }
        }
        public bool HasFormulaChanged
        {
            get
            {
                return Formula != OriginalFormula;
            }
        }
        /// <summary>
        /// A null length counts as unlimited: Original null with TextLength 50 gives true, Original
        /// 50 with TextLength null gives false, and both null gives false.
        /// </summary>
        public bool IsTextLengthOriginalBiggerThanActual
        {
            get
            {
                return (this.OriginalTextLength ?? int.MaxValue) > (this.TextLength ?? int.MaxValue);
            }
        }

        [DataMember]
        public DataLoadColumnDataType DataType { get; set; }
        [DataMember]
        public DataLoadColumnDataType OriginalDataType { get; set; }
        [DataMember]
        public List<DataLoadParameterVO> Parameters { get; set; }

        [DataMember]
        public bool OriginalIsDBNull { get; set; }

        [DataMember]
        public string Alias { get; set; }

        /// <summary>
        /// An empty or null Alias falls back to Name.
        /// </summary>
        public string NameVisible
        {
            get
            {
                if (!string.IsNullOrEmpty(Alias))
                {
                    return Alias;
                }
                return Name;
            }
        }

        [DataMember]
        public DataTableColumnViewType ViewType { get; set; }

        [DataMember]
        public int? OriginalTextLength { get; set; }

        /// <summary>
        /// Not marked DataMember, so data contract serialization does not carry it.
        /// </summary>
        public bool ForceUpdate { get; set; }

        [DataMember]
        public string Formula { get; set; }
        [DataMember]
        public string OriginalFormula { get; set; }

        [DataMember]
        public string OriginalAlias { get; set; }

        /// <summary>
        /// New columns default to Text with precision 28 and scale 14.
        /// </summary>
        public DataTableColumnVO()
        {
            Parameters = new List<DataLoadParameterVO>();
            DataType = DataLoadColumnDataType.Text;
            DecimalPrecision = 28;
            DecimalScale = 14;
            Deleted = false;
        }

        /// <summary>
        /// Same as Clone(false).
        /// </summary>
        public DataTableColumnVO Clone()
        {
            return Clone(false);
        }

        /// <summary>
        /// Always copies name, alias, view type, nullability, data type, parameters, deleted flag,
        /// original name and original nullability; the parameter list is new but holds the same
        /// parameter objects. Without isImport, Code stays 0 so the copy reports IsNew, and
        /// ColumnName, text length and formula stay unset. With isImport, those storage fields are
        /// copied too. OriginalAlias is left null in both cases.
        /// </summary>
        public DataTableColumnVO Clone(bool isImport)
        {
            DataTableColumnVO columnVO = new DataTableColumnVO();
            columnVO.Name = this.Name;
            columnVO.Alias = this.Alias;
            columnVO.ViewType = this.ViewType;
            columnVO.IsDBNull = this.IsDBNull;
            columnVO.DataType = this.DataType;
            columnVO.Parameters.AddRange(this.Parameters);
            columnVO.Deleted = this.Deleted;
            columnVO.OriginalName = this.OriginalName;
            columnVO.OriginalIsDBNull = this.OriginalIsDBNull;
            
            if (isImport)
            {
                columnVO.Code = this.Code;
                columnVO.ColumnName = this.ColumnName;
                columnVO.DecimalPrecision = this.DecimalPrecision;
                columnVO.DecimalScale = this.DecimalScale;
                columnVO.TextLength = this.TextLength;
                columnVO.OriginalTextLength = this.TextLength;
                columnVO.Formula = this.Formula;
                columnVO.OriginalFormula = this.OriginalFormula;
                columnVO.OriginalDataType = this.OriginalDataType;
            }

            return columnVO;
        }

        /// <summary>
        /// Joins the table's TableName and this column's Name: "sales" and "qty" give "sales_qty".
        /// </summary>
        public string GetColumnViewName(DataTableVO dataTable)
        {
            return string.Format("{0}_{1}", dataTable.TableName, Name);
        }

        /// <summary>
        /// Returns the same constant regardless of the column.
        /// </summary>
        public string GetColumnFileName()
        {
            return "_fileName";
        }

        /// <summary>
        /// Compares only Code, data type, nullability, text length, precision and scale; names,
        /// alias and formula are ignored. Text lengths match when both are null or both hold the
        /// same value, so null against 50 is a mismatch. A null argument throws.
        /// </summary>
        public bool Equals(DataTableColumnVO obj)
        {
            if (obj.Code != this.Code) return false;
            if (obj.DataType != this.DataType) return false;
            if (obj.IsDBNull != this.IsDBNull) return false;
            if ((obj.TextLength.HasValue || this.TextLength.HasValue) && !(obj.TextLength.HasValue && this.TextLength.HasValue && obj.TextLength.Value == this.TextLength.Value)) return false;
            if (obj.DecimalPrecision != this.DecimalPrecision) return false;
            if (obj.DecimalScale != this.DecimalScale) return false;
            return true;
        }
    }
}

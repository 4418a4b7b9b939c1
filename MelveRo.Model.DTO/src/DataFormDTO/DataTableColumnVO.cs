/*
 * Describes one column of a data table. Next to its name, alias, type, nullability, text length
 * and formula it keeps a matching Original value, so IsDataTypeChanged and the Has...Changed
 * properties can tell what an edit altered by comparing each pair. Clone makes an independent
 * copy, including copies of each parameter. To and From map the column to and from
 * Torvadex.Torvadex.VO.DataLoad.DataTableColumnVO and convert parameters through
 * DataTableParameterVO.To and From; To leaves out DataTableCode, and From takes it as an argument.
 * Equals compares only the members that shape storage, not names or formula.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.DataLoad;

namespace MelveRo.Model.DTO.DataFormDTO
{
    /// <summary>
    /// Value Object DataTableColumnVO
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataTableColumnVO
    {
        [DataMember]
        public int DataTableCode { get; set; }
        [DataMember]
        public int Code { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string ColumnName { get; set; }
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
        [DataMember]
        public string OriginalAlias { get; set; }

        /// <summary>
        /// A code of zero or less counts as not yet stored, so a column built by the constructor
        /// has Code 0 and is new.
        /// </summary>
        public bool IsNew => Code <= 0;

        /// <summary>
        /// OriginalDataType carries a DataMember, so it survives a DataContract round trip and this
        /// check compares against the stored type.
        /// </summary>
        public bool IsDataTypeChanged => DataType != OriginalDataType;

        public bool HasNameChanged => Name != OriginalName;

        public bool HasAliasChanged => Alias != OriginalAlias;

        public bool HasNullableChanged => IsDBNull != OriginalIsDBNull;

        public bool HasTextLengthChanged => TextLength != OriginalTextLength;

        public bool HasFormulaChanged => Formula != OriginalFormula;

        /// <summary>
        /// A missing length on either side is read as int.MaxValue, that is, unbounded. Original 50
        /// and current 30 gives true. Original 50 and current null gives false, because 50 is not
        /// greater than MaxValue. Original null and current 50 gives true, and both null gives
        /// false.
        /// </summary>
        public bool IsTextLengthOriginalBiggerThanActual => OriginalTextLength.GetValueOrDefault(int.MaxValue) > TextLength.GetValueOrDefault(int.MaxValue);

        [DataMember]
        public DataTableColumnDataType DataType { get; set; }

        [DataMember]
        public DataTableColumnDataType OriginalDataType { get; set; }

        [DataMember]
        public List<DataTableParameterVO> Parameters { get; set; }

        [DataMember]
        public bool OriginalIsDBNull { get; set; }

        [DataMember]
        public string Alias { get; set; }

        [DataMember]
        public DataTableColumnViewType ViewType { get; set; }

        [DataMember]
        public int? OriginalTextLength { get; set; }

        [DataMember]
        public string Formula { get; set; }

        [DataMember]
        public string OriginalFormula { get; set; }

        /// <summary>
        /// Sets the defaults for a new column: Text type, precision 28, scale 14 and an empty
        /// parameter list. DataContractSerializer does not run constructors, so a deserialized
        /// instance holds only what the payload carried. This is why Clone and To guard Parameters
        /// with ?.
        /// </summary>
        public DataTableColumnVO()
        {
            this.Parameters = new List<DataTableParameterVO>();
            this.DataType = DataTableColumnDataType.Text;
            this.DecimalPrecision = 28;
            this.DecimalScale = 14;
            this.Deleted = false;
        }

        public const string DEFAULT_ID_COLUMN_NAME = "Id";

        /// <summary>
        /// Copies every member and clones each parameter, so the copy's list can be edited without
        /// touching this one; a null list stays null.
        /// </summary>
        public DataTableColumnVO Clone()
        {
            return new DataTableColumnVO
            {
                DataTableCode = this.DataTableCode,
                Name = this.Name,
                Alias = this.Alias,
                Code = this.Code,
                ColumnName = this.ColumnName,
                DataType = this.DataType,
                DecimalPrecision = this.DecimalPrecision,
                DecimalScale = this.DecimalScale,
                Deleted = this.Deleted,
                Formula = this.Formula,
                IsDBNull = this.IsDBNull,
                OriginalAlias = this.OriginalAlias,
                OriginalDataType = this.OriginalDataType,
                OriginalFormula = this.OriginalFormula,
                OriginalIsDBNull = this.OriginalIsDBNull,
                OriginalName = this.OriginalName,
                OriginalTextLength = this.OriginalTextLength,
                TextLength = this.TextLength,
                ViewType = this.ViewType,
                Parameters = this.Parameters?.Select(x => x.Clone()).ToList()
            };
        }

        /// <summary>
        /// Returns the alias when it is non-empty, otherwise the name, which may itself be null.
        /// </summary>
        public string NameVisible
        {
            get
            {
                if (!string.IsNullOrEmpty(Alias))
                {
                    return Alias;
                }
                else
                {
                    return Name;
                }
            }
        }

        /// <summary>
        /// Select (plain) columns use the stored name as is. Other view types add the code, so "Amount"
        /// with code 7 gives "Amount_7".
        /// </summary>
        public string ColumnNameVisible
        {
            get
            {
                if (ViewType == DataTableColumnViewType.Select)
                {
                    return ColumnName;
                }
                else
                {
                    return string.Format("{0}_{1}", ColumnName, Code);
                }
            }
        }

        /// <summary>
        /// Joins the given table's TableName with this column's Name, not its ColumnName: table
        /// "Sales" and name "Amount" give "Sales_Amount". A null dataTable throws
        /// NullReferenceException.
        /// </summary>
        public string GetColumnViewName(DataTableVO dataTable)
        {
            return string.Format("{0}_{1}", dataTable.TableName, Name);
        }

        /// <summary>
        /// Returns the same fixed name for every column and reads no instance data.
        /// </summary>
        public string GetColumnFileName()
        {
            return "_fileName";
        }

        /// <summary>
        /// Compares only Code, DataType, IsDBNull, TextLength, DecimalPrecision and DecimalScale;
        /// names, alias, formula, view type, Deleted and Parameters are ignored. This is an
        /// overload, not an override of object.Equals, and the class does not implement IEquatable,
        /// so List.Contains, dictionaries and LINQ Distinct keep using reference equality. A null
        /// obj throws NullReferenceException.
        /// </summary>
        public bool Equals(DataTableColumnVO obj)
        {
            if (obj.Code != Code)
            {
                return false;
            }
            if (obj.DataType != DataType)
            {
                return false;
            }
            if (obj.IsDBNull != IsDBNull)
            {
                return false;
            }
            // Text lengths match when both are null or both hold the same number. 50 against 50
            // passes; 50 against null and null against 50 both fail.
            if ((obj.TextLength.HasValue || TextLength.HasValue)
                && !(obj.TextLength.HasValue && TextLength.HasValue && obj.TextLength.Value == TextLength.Value))
            {
                return false;
            }
            if (obj.DecimalPrecision != DecimalPrecision)
            {
                return false;
            }
            if (obj.DecimalScale != DecimalScale)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null for null input. Copies every member except DataTableCode; a null Parameters
        /// list stays null, and otherwise each parameter is converted by DataTableParameterVO.To.
        /// </summary>
        public static Torvadex.Torvadex.VO.DataLoad.DataTableColumnVO To(DataTableColumnVO dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new Torvadex.Torvadex.VO.DataLoad.DataTableColumnVO
            {
                Code = dto.Code,
                Name = dto.Name,
                ColumnName = dto.ColumnName,
                IsDBNull = dto.IsDBNull,
                DecimalPrecision = dto.DecimalPrecision,
                DecimalScale = dto.DecimalScale,
                TextLength = dto.TextLength,
                Deleted = dto.Deleted,
                OriginalName = dto.OriginalName,
                OriginalAlias = dto.OriginalAlias,
                DataType = dto.DataType,
                OriginalDataType = dto.OriginalDataType,
                Parameters = dto.Parameters?.Select(x => DataTableParameterVO.To(x)).ToList(),
                OriginalIsDBNull = dto.OriginalIsDBNull,
                Alias = dto.Alias,
                ViewType = dto.ViewType,
                Formula = dto.Formula,
                OriginalFormula = dto.OriginalFormula,
                OriginalTextLength = dto.OriginalTextLength
            };
        }

        /// <summary>
        /// The inverse of To. It returns null for null input, copies the same members and sets
        /// DataTableCode from dataTableCode, because To does not carry that value.
        /// </summary>
        public static DataTableColumnVO From(Torvadex.Torvadex.VO.DataLoad.DataTableColumnVO dto, int dataTableCode)
        {
            if (dto == null)
            {
                return null;
            }

            return new DataTableColumnVO
            {
                Code = dto.Code,
                Name = dto.Name,
                ColumnName = dto.ColumnName,
                IsDBNull = dto.IsDBNull,
                DecimalPrecision = dto.DecimalPrecision,
                DecimalScale = dto.DecimalScale,
                TextLength = dto.TextLength,
                Deleted = dto.Deleted,
                OriginalName = dto.OriginalName,
                OriginalAlias = dto.OriginalAlias,
                DataType = dto.DataType,
                OriginalDataType = dto.OriginalDataType,
                Parameters = dto.Parameters?.Select(x => DataTableParameterVO.From(x)).ToList(),
                OriginalIsDBNull = dto.OriginalIsDBNull,
                Alias = dto.Alias,
                ViewType = dto.ViewType,
                DataTableCode = dataTableCode,
                Formula = dto.Formula,
                OriginalFormula = dto.OriginalFormula,
                OriginalTextLength = dto.OriginalTextLength
            };
        }
    }
}

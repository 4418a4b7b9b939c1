/*
 * Holds a data form's definition, made up of identity, parent, column, page and order filter
 * collections, paging and row-edit flags, rules and format groups, and converts it to and from two
 * other form shapes. The constructor sets defaults that Clone and the conversions build on, since
 * they add into or replace the collections it creates. One From builds from a DataFormDTO and
 * rebuilds SerializedColumns from the converted columns; the other From and To map field by field
 * to and from the Torvadex form object, passing nulls through. GetUniqueDataTableId keys the
 * backing table by its code or, for dimension forms, by application and dimension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MelveRo.Infrastructure;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.DataLoad;
using Torvadex.Torvadex.VO.Security;
using MelveRo.Infrastructure.Extension;
using Newtonsoft.Json;

namespace MelveRo.Model.DTO.DataFormDTO
{
    /// <summary>
    /// Only members marked DataMember travel through DataContractSerializer;
    /// DisableColumnLinkedList and IsDimensionDataForm carry no such mark, so they are left out of
    /// that output.
    /// </summary>
    [DataContract, Serializable]
    public class DataFormVO
    {
        #region Attributes
        [DataMember]
        public Nullable<Int32> Code { get; set; }
        [DataMember]
        public int ApplicationCode { get; set; }
        [DataMember]
        public String UserCode { get; set; }
        [DataMember]
        public String Name { get; set; }
        [DataMember]
        public String Description { get; set; }
        [DataMember]
        public Boolean Folder { get; set; }
        [DataMember]
        public Nullable<int> ParentCode { get; set; }
        [DataMember]
        public DataFormFilterCollectionVO Columns { get; set; }
        [DataMember]
        public DataFormFilterCollectionVO Pages { get; set; }
        [DataMember]
        public int RowsPerPage { get; set; }
        [DataMember]
        public Boolean Pagination { get; set; }
        [DataMember]
        public int TotalPages { get; set; }
        [DataMember]
        public Boolean CanInsertRows { get; set; }
        [DataMember]
        public Boolean CanRemoveRows { get; set; }
        [DataMember]
        public Boolean CanUpdateRows { get; set; }

        [DataMember]
        public int DataTableCode { get; set; }
        [DataMember]
        public string DimensionID { get; set; }
        /// <summary>
        /// Holds code#columnName pairs joined by $ when built by UpdateSerializedColumns; the
        /// Torvadex conversions copy it unchanged instead of rebuilding it.
        /// </summary>
        [DataMember]
        public string SerializedColumns { get; set; }
        /// <summary>
        /// XmlIgnore drops this flag from XmlSerializer output, and without DataMember it is absent
        /// from data-contract output too; Clone and all three conversions still copy it.
        /// </summary>
        [XmlIgnore]
        public bool DisableColumnLinkedList { get; set; }

        [DataMember]
        public DataFormFilterCollectionVO Orders { get; set; }

        [DataMember]
        public bool UseDistinct { get; set; }
        [DataMember]
        public bool EnableOData { get; set; }

        [DataMember]
        public long? RowContentCode { get; set; }

        [DataMember]
        public List<DataFormRuleVO> Rules { get; set; }
        [DataMember]
        public List<int> FormatGroups { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Every collection except FormatGroups starts empty rather than null, so Clone can add
        /// straight into the new instance; RowsPerPage defaults to 5000 with pagination off, all
        /// three row-edit flags on and OData off.
        /// </summary>
        public DataFormVO()
        {
            this.Columns = new DataFormFilterCollectionVO();
            this.Pages = new DataFormFilterCollectionVO();
            this.Orders = new DataFormFilterCollectionVO();
            this.Pagination = false;
            this.RowsPerPage = 5000;

            this.CanInsertRows = true;
            this.CanRemoveRows = true;
            this.CanUpdateRows = true;
            this.EnableOData = false;
            this.Rules = new List<DataFormRuleVO>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// True for any DimensionID that is neither null nor empty, e.g. "D1"; this switches
        /// GetUniqueDataTableId from the table code to the application|dimension key.
        /// </summary>
        public Boolean IsDimensionDataForm
        {
            get { return !string.IsNullOrEmpty(DimensionID); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a new instance field by field: each filter in Columns, Pages and Orders is cloned
        /// with isImport passed through, each rule is cloned without it, and scalars and strings
        /// are assigned directly.
        /// </summary>
        public DataFormVO Clone(bool isImport)
        {
            var clone = new DataFormVO();
            clone.Code = this.Code;
            clone.ApplicationCode = this.ApplicationCode;
            clone.UserCode = this.UserCode;
            clone.Name = this.Name;
            clone.Description = this.Description;
            clone.Folder = this.Folder;
            clone.ParentCode = this.ParentCode;

            foreach (var item in this.Columns)
                clone.Columns.Add(item.Clone(isImport));

            foreach (var item in this.Pages)
                clone.Pages.Add(item.Clone(isImport));

            // A null Orders or Rules on the source yields empty collections on the clone, because
            // the constructor has already created them there.
            if (this.Orders != null)
            {
                foreach (var item in this.Orders)
                    clone.Orders.Add(item.Clone(isImport));
            }

            clone.RowsPerPage = this.RowsPerPage;
            clone.Pagination = this.Pagination;
            clone.TotalPages = this.TotalPages;

            clone.CanInsertRows = this.CanInsertRows;
            clone.CanRemoveRows = this.CanRemoveRows;
            clone.CanUpdateRows = this.CanUpdateRows;

            clone.DataTableCode = this.DataTableCode;
            clone.DimensionID = this.DimensionID;
            clone.SerializedColumns = this.SerializedColumns;
            clone.DisableColumnLinkedList = this.DisableColumnLinkedList;
            clone.UseDistinct = this.UseDistinct;
            clone.EnableOData = this.EnableOData;
            clone.RowContentCode = this.RowContentCode;

            // ToList gives the clone its own list of format groups, while a null source list stays
            // null.
            clone.FormatGroups = this.FormatGroups?.ToList();
            if (this.Rules != null)
            {
                foreach (var item in this.Rules)
                    clone.Rules.Add(item.Clone());
            }

            return clone;
        }
        #endregion

        #region conversion

        /// <summary>
        /// Builds from a DataFormDTO: Folder is forced false, FormatGroups and Rules become fresh
        /// lists (empty when the source has none, each rule cloned), and ParentCode, Description
        /// and UserCode end up null.
        /// </summary>
        public static DataFormVO From(DataFormDTO dto)
        {
            // Convert.ToInt32 narrows the code and throws OverflowException for a value outside
            // the int range.
            DataFormVO vo = new DataFormVO
            {
                ApplicationCode = dto.ApplicationCode,
                CanInsertRows = dto.CanInsertRows,
                CanRemoveRows = dto.CanRemoveRows,
                CanUpdateRows = dto.CanUpdateRows,
                Code = Convert.ToInt32(dto.Code),
                DataTableCode = dto.DataTableCode,
                DimensionID = dto.DimensionID,
                DisableColumnLinkedList = dto.DisableColumnLinkedList,
                EnableOData = dto.EnableOData,
                Folder = false,
                FormatGroups = new List<int>(dto.FormatGroups ?? new List<int>()),
                Name = dto.Name,
                Pagination = dto.Pagination,
                SerializedColumns = null,
                RowContentCode = dto.RowContentCode,
                RowsPerPage = dto.RowsPerPage,
                TotalPages = dto.TotalPages,
                UseDistinct = dto.UseDistinct,
                Rules = dto.Rules?.Select(r => r.Clone()).ToList() ?? new List<DataFormRuleVO>(),
            };

            // The filter collections are replaced after construction; they must be in place before
            // UpdateSerializedColumns reads Columns below, or the string would be built from the
            // empty default collection and come out as "".
            vo.Columns = DataFormFilterCollectionVO.From(dto.Columns);
            vo.Pages = DataFormFilterCollectionVO.From(dto.Pages);
            vo.Orders = DataFormFilterCollectionVO.From(dto.Orders);

            vo.ParentCode = null;
            vo.Description = null;
            vo.UserCode = null;

            // Recomputes SerializedColumns from the converted columns, replacing the null set in
            // the initializer.
            vo.UpdateSerializedColumns();

            return vo;
        }

        /// <summary>
        /// Maps from the Torvadex form, returning null for a null source; the table code is handed
        /// to each filter-collection conversion, rules go through DataFormRuleVO.From, and
        /// SerializedColumns is copied rather than rebuilt.
        /// </summary>
        public static DataFormVO From(Torvadex.Torvadex.VO.Forms.DataFormVO dto)
        {
            if (dto == null)
                return null;

            var vo = new DataFormVO
            {
                ApplicationCode = dto.ApplicationCode,
                CanInsertRows = dto.CanInsertRows,
                CanRemoveRows = dto.CanRemoveRows,
                CanUpdateRows = dto.CanUpdateRows,
                Code = dto.Code,
                DataTableCode = dto.DataTableCode,
                DimensionID = dto.DimensionID,
                DisableColumnLinkedList = dto.DisableColumnLinkedList,
                EnableOData = dto.EnableOData,
                Folder = false,
                FormatGroups = new List<int>(dto.FormatGroups ?? new List<int>()),
                Name = dto.Name,
                Pagination = dto.Pagination,
                SerializedColumns = dto.SerializedColumns,
                RowContentCode = dto.RowContentCode,
                RowsPerPage = dto.RowsPerPage,
                TotalPages = dto.TotalPages,
                UseDistinct = dto.UseDistinct,
                Columns = DataFormFilterCollectionVO.From(dto.Columns, dto.DataTableCode),
                Pages = DataFormFilterCollectionVO.From(dto.Pages, dto.DataTableCode),
                Orders = DataFormFilterCollectionVO.From(dto.Orders, dto.DataTableCode),
                Description = dto.Description,
                ParentCode = dto.ParentCode,
                UserCode = dto.UserCode,
                Rules = dto.Rules?.Select(r => DataFormRuleVO.From(r)).ToList() ?? new List<DataFormRuleVO>(),
            };

            return vo;
        }

        /// <summary>
        /// Reverse mapping to the Torvadex form with the same null-in, null-out rule and Folder
        /// forced false; missing FormatGroups or Rules become empty lists.
        /// </summary>
        public static Torvadex.Torvadex.VO.Forms.DataFormVO To(DataFormVO dto)
        {
            if (dto == null)
                return null;

            var vo = new Torvadex.Torvadex.VO.Forms.DataFormVO
            {
                ApplicationCode = dto.ApplicationCode,
                CanInsertRows = dto.CanInsertRows,
                CanRemoveRows = dto.CanRemoveRows,
                CanUpdateRows = dto.CanUpdateRows,
                Code = dto.Code,
                DataTableCode = dto.DataTableCode,
                DimensionID = dto.DimensionID,
                DisableColumnLinkedList = dto.DisableColumnLinkedList,
                EnableOData = dto.EnableOData,
                Folder = false,
                FormatGroups = new List<int>(dto.FormatGroups ?? new List<int>()),
                Name = dto.Name,
                Pagination = dto.Pagination,
                SerializedColumns = dto.SerializedColumns,
                RowContentCode = dto.RowContentCode,
                RowsPerPage = dto.RowsPerPage,
                TotalPages = dto.TotalPages,
                UseDistinct = dto.UseDistinct,
                Columns = DataFormFilterCollectionVO.To(dto.Columns),
                Pages = DataFormFilterCollectionVO.To(dto.Pages),
                Orders = DataFormFilterCollectionVO.To(dto.Orders),
                Description = dto.Description,
                ParentCode = dto.ParentCode,
                UserCode = dto.UserCode,
                Rules = dto.Rules?.Select(r => DataFormRuleVO.To(r)).ToList() ?? new List<Torvadex.Torvadex.VO.Forms.DataFormRuleVO>(),
            };

            // These three members exist only on the Torvadex form and are set to null here, so
            // this mapping fills none of them.
            vo.DataTable = null;
            vo.Parent = null;
            vo.XML = null;

            return vo;
        }

        /// <summary>
        /// Joins code#columnName for each column filter that has a DataTableColumn, separated by $;
        /// e.g. filters 3 (Amount), 7 (no column) and 9 (Date) give "3#Amount$9#Date", and no
        /// usable filters give an empty string.
        /// </summary>
        public void UpdateSerializedColumns()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in this.Columns.DataFormFilters)
            {
                if (item.DataTableColumn != null)
                {
                    // Checking the builder length puts $ only between entries, never before the
                    // first one.
                    if (sb.Length > 0)
                        sb.Append("$");

                    sb.Append($"{item.Code}#{item.DataTableColumn.ColumnName}");
                }
            }

            this.SerializedColumns = sb.ToString();
        }

        public string GetUniqueDataTableId()
        {
            // ApplicationCode is a non-null int here, so the null case of the static overload
            // cannot arise from this call.
            return GetUniqueDataTableId(this.IsDimensionDataForm, this.ApplicationCode, this.DimensionID, this.DataTableCode);
        }

        /// <summary>
        /// Non-dimension forms are keyed by table code alone, e.g. 42 gives "42"; dimension forms
        /// use application|dimension, e.g. 5 and "D1" give "5|D1", and a null applicationCode gives
        /// "|D1".
        /// </summary>
        public static string GetUniqueDataTableId(bool isDimensionDataForm, Nullable<int> applicationCode, string dimensionID, int dataTableCode)
        {
            if (!isDimensionDataForm)
                return dataTableCode.ToString();

            return $"{applicationCode}|{dimensionID}";
        }

        #endregion
    }
}

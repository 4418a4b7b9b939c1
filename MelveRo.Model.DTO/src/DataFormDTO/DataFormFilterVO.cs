/*
 * Holds the settings of one data-form filter column and converts them to and from two other
 * shapes: DataFormFilterDTO through the first From, and the
 * Torvadex.Torvadex.VO.Forms.DataFormFilterVO of the same name through the second From and through
 * To. Width is kept in ColumnWidth units and the Width property scales it by 7, while
 * WidthToColumnWidth divides by 7 and rounds up; only the DTO path applies that conversion. Orders
 * holds nested filters of this same type. Clone recurses into them itself, while From and To hand
 * them to DataFormFilterCollectionVO. The constructor sets the defaults that a plain new instance
 * starts from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    [DataContract]
    public class DataFormFilterVO
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public DataTableColumnVO DataTableColumn { get; set; }

        [DataMember]
        public string Filter { get; set; }

        [DataMember]
        public FormFilterVO FilterDimension { get; set; }

        [DataMember]
        public List<string> FilterColumns { get; set; }

        [DataMember]
        public List<string> FilterColumnLink { get; set; }

        [DataMember]
        public int Decimals { get; set; }

        /// <summary>
        /// The private field carries DataMember and the ColumnWidth property does not, so the width
        /// reaches data-contract output through this field; both the initializer and the
        /// constructor set it to 30.
        /// </summary>
        [DataMember]
        private int _columnWidth = 30;

        public int ColumnWidth
        {
            get { return _columnWidth; }
            set { _columnWidth = value; }
        }

        /// <summary>
        /// The value is derived from ColumnWidth and has no setter. XmlIgnore keeps it out of XML
        /// serialization, and it has no DataMember, so data-contract output omits it too.
        /// </summary>
        [XmlIgnore]
        public int Width
        {
            get
            {
                // A stored width of zero or less falls back to 30, which can happen after
                // data-contract deserialization that skips constructors and field initializers.
                // For example, ColumnWidth 0 or -5 gives 30 * 7 = 210, and 12 gives 84.
                var columnWidth = ColumnWidth;
                if (columnWidth <= 0)
                {
                    columnWidth = 30;
                }

                return columnWidth * 7;
            }
        }

        [DataMember]
        public bool ReadOnly { get; set; }

        [DataMember]
        public int? LinkDataFormCode { get; set; }

        [DataMember]
        public int DataTableColumnCode { get; set; }

        [DataMember]
        public FormTableNodeAlignment Alignment { get; set; }

        [DataMember]
        public int NumberToOpenDrop { get; set; }

        [DataMember]
        public bool AllowDimensionMemberSearch { get; set; }

        [DataMember]
        public bool Decrescent { get; set; }

        [DataMember]
        public int? DataTableColumnHierarchyCode { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public int FieldWidth { get; set; }

        [DataMember]
        public bool ApplyUserSecurity { get; set; }

        [DataMember]
        public string ColumnUserSecurity { get; set; }

        [DataMember]
        public DataFormFilterCollectionVO Orders { get; set; }

        /// <summary>
        /// True only when FilterDimension exists and has a non-empty DimensionId; the value is
        /// computed, so IgnoreDataMember keeps it out of the contract.
        /// </summary>
        [IgnoreDataMember]
        public bool IsFilterForDimension => FilterDimension != null && !String.IsNullOrEmpty(FilterDimension.DimensionId);

        [DataMember]
        public string DefaultValue { get; set; }

        /// <summary>
        /// Defaults are 30 for the width, 2 for Decimals, Undefined for Alignment, 3 for
        /// NumberToOpenDrop and an empty Orders collection. Clone depends on that empty collection
        /// when it adds the cloned orders to clone.Orders.
        /// </summary>
        public DataFormFilterVO()
        {
            _columnWidth = 30;
            Decimals = 2;
            Alignment = FormTableNodeAlignment.Undefined;
            NumberToOpenDrop = 3;
            Orders = new DataFormFilterCollectionVO();
        }

        /// <summary>
        /// Copies the lists into new lists so the clone does not share them. DataTableColumn and
        /// the user-security fields are not copied and keep constructor defaults or null.
        /// </summary>
        public DataFormFilterVO Clone(bool isImport)
        {
            // Starting from a new instance means every member not copied below keeps its
            // constructor default.
            var clone = new DataFormFilterVO();
            clone.Code = this.Code;
            clone.Filter = this.Filter;
            if (this.FilterDimension != null)
            {
                clone.FilterDimension = this.FilterDimension.Clone();
            }
            // A null list stays null in the clone, unlike From and To, which turn null lists into
            // empty ones.
            if (this.FilterColumns != null)
            {
                clone.FilterColumns = new List<string>();
                foreach (var filterColumn in this.FilterColumns)
                {
                    clone.FilterColumns.Add(filterColumn);
                }
            }
            if (this.FilterColumnLink != null)
            {
                clone.FilterColumnLink = new List<string>();
                foreach (var filterColumnLink in this.FilterColumnLink)
                {
                    clone.FilterColumnLink.Add(filterColumnLink);
                }
            }
            // Orders can be null, for example after a caller assigns null. Each nested filter is
            // cloned with the same isImport flag; this method reads isImport only to pass it down.
            if (Orders != null)
            {
                foreach (DataFormFilterVO filter in Orders)
                {
                    clone.Orders.Add(filter.Clone(isImport));
                }
            }
            clone.NumberToOpenDrop = this.NumberToOpenDrop;
            clone.Decimals = this.Decimals;
            clone.Alignment = this.Alignment;
            clone.DisplayName = this.DisplayName;
            clone.FieldWidth = this.FieldWidth;
            // ColumnWidth is copied as stored, so a value of zero or less stays that way, and
            // Width keeps falling back to 30 on the clone.
            clone.ColumnWidth = this.ColumnWidth;
            clone.ReadOnly = this.ReadOnly;
            clone.AllowDimensionMemberSearch = this.AllowDimensionMemberSearch;
            clone.LinkDataFormCode = this.LinkDataFormCode;
            clone.DataTableColumnCode = this.DataTableColumnCode;
            clone.Decrescent = this.Decrescent;
            clone.DataTableColumnHierarchyCode = this.DataTableColumnHierarchyCode;
            clone.DefaultValue = this.DefaultValue;
            return clone;
        }

        /// <summary>
        /// DisplayName comes from the DTO's Caption and Filter always starts empty. ColumnWidth is
        /// converted from the DTO's width units with WidthToColumnWidth, so 100 becomes 15. Both
        /// lists are copied into new lists, with null becoming an empty list. DataTableColumn and
        /// FilterDimension are cloned when present and are null otherwise.
        /// </summary>
        public static DataFormFilterVO From(DataFormFilterDTO dto)
        {
            var vo = new DataFormFilterVO
            {
                Alignment = dto.Alignment,
                AllowDimensionMemberSearch = dto.AllowDimensionMemberSearch,
                ApplyUserSecurity = dto.ApplyUserSecurity,
                Code = dto.Code,
                ColumnUserSecurity = dto.ColumnUserSecurity,
                ColumnWidth = DataFormFilterVO.WidthToColumnWidth(dto.ColumnWidth),
                DataTableColumnCode = dto.DataTableColumnCode,
                DataTableColumnHierarchyCode = dto.DataTableColumnHierarchyCode,
                Decimals = dto.Decimals,
                Decrescent = dto.Decrescent,
                DisplayName = dto.Caption,
                FieldWidth = dto.FieldWidth,
                Filter = string.Empty,
                FilterColumnLink = dto.FilterColumnLink == null ? new List<string>() : new List<string>(dto.FilterColumnLink),
                FilterColumns = dto.FilterColumns == null ? new List<string>() : new List<string>(dto.FilterColumns),
                LinkDataFormCode = dto.LinkDataFormCode,
                NumberToOpenDrop = dto.NumberToOpenDrop,
                ReadOnly = dto.ReadOnly,
                DataTableColumn = dto.DataTableColumn?.Clone(),
                FilterDimension = dto.FilterDimension?.Clone(),
                Orders = DataFormFilterCollectionVO.From(dto.Orders),
                DefaultValue = dto.DefaultValue,
            };
            return vo;
        }

        /// <summary>
        /// Returns null for a null source. dataTableCode is passed to DataTableColumnVO.From for
        /// the column and to DataFormFilterCollectionVO.From for the nested orders. ColumnWidth is
        /// copied as is, without WidthToColumnWidth. Null lists become empty lists, and a null
        /// FilterDimension stays null.
        /// </summary>
        public static DataFormFilterVO From(Torvadex.Torvadex.VO.Forms.DataFormFilterVO dto, int dataTableCode)
        {
            if (dto is null)
            {
                return null;
            }
            var vo = new DataFormFilterVO
            {
                Code = dto.Code,
                DataTableColumn = DataTableColumnVO.From(dto.DataTableColumn, dataTableCode),
                Filter = dto.Filter,
                FilterDimension = dto.FilterDimension is null ? null : FormFilterVO.From(dto.FilterDimension),
                FilterColumns =  dto.FilterColumns == null ? new List<string>() : new(dto.FilterColumns),
                FilterColumnLink = dto.FilterColumnLink == null ? new List<string>() : new(dto.FilterColumnLink),
                Decimals = dto.Decimals,
                ColumnWidth = dto.ColumnWidth,
                ReadOnly = dto.ReadOnly,
                LinkDataFormCode = dto.LinkDataFormCode,
                DataTableColumnCode = dto.DataTableColumnCode,
                Alignment = dto.Alignment,
                NumberToOpenDrop = dto.NumberToOpenDrop,
                AllowDimensionMemberSearch = dto.AllowDimensionMemberSearch,
                Decrescent = dto.Decrescent,
                DataTableColumnHierarchyCode = dto.DataTableColumnHierarchyCode,
                DisplayName = dto.DisplayName,
                FieldWidth = dto.FieldWidth,
                ApplyUserSecurity = dto.ApplyUserSecurity,
                ColumnUserSecurity = dto.ColumnUserSecurity,
                Orders = DataFormFilterCollectionVO.From(dto.Orders, dataTableCode),
                DefaultValue = dto.DefaultValue,
            };
            return vo;
        }

        /// <summary>
        /// Mirrors the second From. It returns null for null input, copies each scalar field as is
        /// and converts DataTableColumn, FilterDimension and Orders through their own To methods.
        /// Null lists become new empty lists. This direction needs no dataTableCode.
        /// </summary>
        public static Torvadex.Torvadex.VO.Forms.DataFormFilterVO To(DataFormFilterVO dto)
        {
            if (dto is null)
            {
                return null;
            }
            var vo = new Torvadex.Torvadex.VO.Forms.DataFormFilterVO
            {
                Code = dto.Code,
                DataTableColumn = DataTableColumnVO.To(dto.DataTableColumn),
                Filter = dto.Filter,
                FilterDimension = dto.FilterDimension is null ? null : FormFilterVO.To(dto.FilterDimension),
                FilterColumns = dto.FilterColumns == null ? new List<string>() : new(dto.FilterColumns),
                FilterColumnLink = dto.FilterColumnLink == null ? new List<string>() : new(dto.FilterColumnLink),
                Decimals = dto.Decimals,
                ColumnWidth = dto.ColumnWidth,
                ReadOnly = dto.ReadOnly,
                LinkDataFormCode = dto.LinkDataFormCode,
                DataTableColumnCode = dto.DataTableColumnCode,
                Alignment = dto.Alignment,
                NumberToOpenDrop = dto.NumberToOpenDrop,
                AllowDimensionMemberSearch = dto.AllowDimensionMemberSearch,
                Decrescent = dto.Decrescent,
                DataTableColumnHierarchyCode = dto.DataTableColumnHierarchyCode,
                DisplayName = dto.DisplayName,
                FieldWidth = dto.FieldWidth,
                ApplyUserSecurity = dto.ApplyUserSecurity,
                ColumnUserSecurity = dto.ColumnUserSecurity,
                Orders = DataFormFilterCollectionVO.To(dto.Orders),
                DefaultValue = dto.DefaultValue,
            };
            return vo;
        }

        /// <summary>
        /// Divides by 7 and rounds up: 100 gives ceil(14.29) = 15, and 15 * 7 = 105, so a round
        /// trip through Width can grow by up to 6 but never shrinks. 0 gives 0, which Width then
        /// replaces with 30. Negative inputs round toward zero, so -10 gives -1.
        /// </summary>
        public static int WidthToColumnWidth(int value)
        {
            return (int)Math.Ceiling((double)value / 7);
        }
    }
}

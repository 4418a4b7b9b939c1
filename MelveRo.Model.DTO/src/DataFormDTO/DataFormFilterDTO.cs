using System.Collections.Generic;
using System.Linq;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.DataFormDTO
{
    /// <summary>
    /// A column, page or order of a data form as the form editor sends it; ColumnWidth is in
    /// pixels.
    /// </summary>
    public class DataFormFilterDTO
    {
        public string Code { get; set; }
        public string Caption { get; set; }
        public DataTableColumnVO DataTableColumn { get; set; }
        public int DataTableColumnCode { get; set; }
        public int? DataTableColumnHierarchyCode { get; set; }
        public FormFilterVO FilterDimension { get; set; }
        public List<string> FilterColumns { get; set; }
        public List<string> FilterColumnLink { get; set; }
        public int Decimals { get; set; }
        public int ColumnWidth { get; set; }
        public int FieldWidth { get; set; }
        public bool ReadOnly { get; set; }
        public int? LinkDataFormCode { get; set; }
        public FormTableNodeAlignment Alignment { get; set; }
        public int NumberToOpenDrop { get; set; }
        public bool AllowDimensionMemberSearch { get; set; }
        public bool Decrescent { get; set; }
        public bool ApplyUserSecurity { get; set; }
        public string ColumnUserSecurity { get; set; }
        public string DefaultValue { get; set; }
        public List<DataFormFilterDTO> Orders { get; set; }

        /// <summary>
        /// A copy that shares nothing with this filter: lists, column, dimension filter and orders
        /// are copied too.
        /// </summary>
        public DataFormFilterDTO Clone()
        {
            var clone = (DataFormFilterDTO)MemberwiseClone();
            clone.DataTableColumn = DataTableColumn?.Clone();
            clone.FilterDimension = FilterDimension?.Clone();
            clone.FilterColumns = FilterColumns == null ? null : new List<string>(FilterColumns);
            clone.FilterColumnLink = FilterColumnLink == null ? null : new List<string>(FilterColumnLink);
            clone.Orders = Orders?.Select(order => order.Clone()).ToList();
            return clone;
        }
    }
}

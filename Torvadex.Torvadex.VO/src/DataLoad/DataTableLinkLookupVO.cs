/*
 * Pairs a data table column with the column it is looked up against, plus the optional lookup
 * column type and id, and offers a copy that duplicates only the source column.
 */
using System;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    public class DataTableLinkLookupVO
    {
        public int Code { get; set; }
        public DataTableColumnVO Column { get; set; }
        public DataTableColumnVO LookupColumn { get; set; }
        public DataLoadColumnType? LookupColumnType { get; set; }
        public string LookupColumnID { get; set; }
        public bool Deleted { get; set; }

        public DataTableLinkLookupVO()
        {
            Deleted = false;
        }

        /// <summary>
        /// Column is copied through its non-import Clone, which gives the copy Code 0 and no
        /// ColumnName, while LookupColumn is shared with the original. Code is not copied, so the
        /// new lookup also has Code 0.
        /// </summary>
        public DataTableLinkLookupVO Clone()
        {
            var lookupColumn = new DataTableLinkLookupVO();
            if (this.Column != null)
            {
                lookupColumn.Column = this.Column.Clone();
            }
            lookupColumn.LookupColumn = this.LookupColumn;
            lookupColumn.Deleted = this.Deleted;
            lookupColumn.LookupColumnType = this.LookupColumnType;
            lookupColumn.LookupColumnID = this.LookupColumnID;
            return lookupColumn;
        }
    }
}

/*
 * Pairs a column with a lookup column, plus an optional lookup column type and ID. Clone copies
 * both columns through DataTableColumnVO.Clone, keeping a null column null, so edits to the copy
 * do not reach the source. The constructor starts Deleted as false.
 */
using System;

namespace MelveRo.Model.DTO.DataFormDTO
{
    /// <summary>
    /// Value Object DataTableLinkLookupVO
    /// </summary>
    [Serializable]
    public class DataTableLinkLookupVO
    {
        public int Code { get; set; }

        public DataTableColumnVO Column { get; set; }
        public DataTableColumnVO LookupColumn { get; set; }
        public DataTableColumnType? LookupColumnType { get; set; }
        public string LookupColumnID { get; set; }

        public bool Deleted { get; set; }

        public DataTableLinkLookupVO()
        {
            this.Deleted = false;
        }

        public DataTableLinkLookupVO Clone()
        {
            return new DataTableLinkLookupVO
            {
                Column = this.Column?.Clone(),
                LookupColumn = this.LookupColumn?.Clone(),
                Deleted = this.Deleted,
                LookupColumnType = this.LookupColumnType,
                LookupColumnID = this.LookupColumnID,
                Code = this.Code
            };
        }
    }
}

/*
 * Same shape as the audit count query, except that all four indexes, the column ones included, are
 * typed long.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableRowsAuditDTQ : QueryDTO
    {
        public DataFormDTO DataForm { get; set; }

        public long RowIndex { get; set; }
        public long RowLastIndex { get; set; }

        public long ColumnIndex { get; set; }
        public long ColumnLastIndex { get; set; }

        public bool IsAuditCell { get; set; }
    }
}

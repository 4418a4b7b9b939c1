/*
 * Query carrying a data form, start and last indexes for rows and columns, and an audit-cell flag;
 * the column indexes are int here.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableRowsAuditCountDTQ : QueryDTO
    {
        public DataFormDTO DataForm { get; set; }

        public long RowIndex { get; set; }
        public long RowLastIndex { get; set; }

        public int ColumnIndex { get; set; }
        public int ColumnLastIndex { get; set; }

        public bool IsAuditCell { get; set; }
    }
}

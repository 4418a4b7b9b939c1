/*
 * Query object carrying a data table, a long identity value and two file name strings, one for the
 * table and one for a column.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableFileUpdateDTQ : QueryDTO
    {
        public DataTableVO DataTable { get; set; }

        public long DataTableIdentity { get; set; }

        public string DataTableFileName { get; set; }

        public string DataTableColumnFileName { get; set; }
    }
}

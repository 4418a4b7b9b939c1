/*
 * Query for updating a cell with file bytes. It names the DataTableVO and the int codes of its
 * file and row columns.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableCellValueUpdateDTQ : QueryDTO
{
    public DataTableVO DataTable { get; set; }
    public int DataTableColumnFileCode { get; set; }
    public int DataTableColumnRowCode { get; set; }
    public byte[] File { get; set; }
}

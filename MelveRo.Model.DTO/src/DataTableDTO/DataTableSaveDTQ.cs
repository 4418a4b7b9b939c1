/*
 * Query wrapping a DataTableVO to save. The constructor creates an empty DataTableVO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableSaveDTQ : QueryDTO
{
    public DataTableVO DataTable { get; set; }

    public DataTableSaveDTQ()
    {
        DataTable = new DataTableVO();
    }
}

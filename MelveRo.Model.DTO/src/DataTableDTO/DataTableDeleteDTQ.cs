/*
 * Query for deleting a data table by code, with a DataTableVO and an IsSoft flag.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableDeleteDTQ : QueryDTO
{
    public long DataTableCode { get; set; }

    public DataTableVO DataTable { get; set; }
    public bool IsSoft { get; set; }

    /// <summary>
    /// DataTable starts as a new DataTableVO, so it is not null after construction.
    /// </summary>
    public DataTableDeleteDTQ()
    {
        DataTable = new DataTableVO();
    }
}

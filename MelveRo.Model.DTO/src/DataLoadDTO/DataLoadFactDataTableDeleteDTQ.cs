/*
 * Query carrying the DataTableVO for a fact data table delete.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadFactDataTableDeleteDTQ : QueryDTO
{
    public DataTableVO DataTable { get; set; }

    /// <summary>
    /// Starts DataTable as a new DataTableVO, so it is not null until a caller replaces it.
    /// </summary>
    public DataLoadFactDataTableDeleteDTQ()
    {
        DataTable = new DataTableVO();
    }
}

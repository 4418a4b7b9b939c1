/*
 * Query for cloning a data table under a new name.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableCloneDTQ : QueryDTO
{
    public long DataTableCode { get; set; }
    public string Name { get; set; }
    public DataTableVO DataTable { get; set; }
    /// <summary>
    /// Defaults to true, so callers opt out of the context cache rather than in.
    /// </summary>
    public bool CanUseContextCache { get; set; } = true;

    /// <summary>
    /// DataTable starts as a new DataTableVO and is not null after construction.
    /// </summary>
    public DataTableCloneDTQ()
    {
        DataTable = new DataTableVO();
    }
}

/*
 * Query for creating a data table. It takes a name, a description, optional parent folder and
 * application codes, and its table and source types.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableCreateDTQ : QueryDTO
{
    public long? ExplorerParentFolderCode { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public int? ApplicationCode { get; set; }

    public DataTableType DataTableType { get; set; }
    public DataTableSourceType DataTableSourceType { get; set; }
}

/*
 * Query pairing a System.Data.DataTable with a name to create from it.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableCreateFromTableDTQ : QueryDTO
{
    public System.Data.DataTable Table { get; set; }
    public string Name { get; set; }
}

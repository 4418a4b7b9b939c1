/*
 * Query with a flag for including dimension tables in the result.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
namespace MelveRo.Model.DTO.DataTableDTO;

public class PossibleDataTableForDataFormDTQ : QueryDTO
{
	public bool IncludeDimenssionTables { get; set; }
}

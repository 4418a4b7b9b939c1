/*
 * Query pairing a name with a System.Data.DataTable for creating a data table.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadGatewayTaskDataTableCreateDTQ : QueryDTO
{
	public string Name { get; set; }
	public System.Data.DataTable Table { get; set; }	
}

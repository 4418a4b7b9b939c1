/*
 * Query wrapping a single DataLoadGatewayTaskDTO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadGatewayTaskChunkDTQ : QueryDTO
{
	public DataLoadGatewayTaskDTO DataLoadGatewayTask { get; set; }
}

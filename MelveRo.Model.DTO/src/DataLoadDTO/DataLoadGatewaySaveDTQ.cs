/*
 * Query wrapping a DataLoadGatewayVO to save and an optional, nullable object code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadGatewaySaveDTQ : QueryDTO
{
    public DataLoadGatewayVO DataLoadGateway { get; set; }
    public long? ObjectCode { get; set; }
}

/*
 * Query wrapping a whole gateway task to wait on.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGatewayTaskWaitDTQ : QueryDTO
    {
        public DataLoadGatewayTaskDTO GatewayTask { get; set; }
    }
}

/*
 * Query wrapping a whole gateway task to be saved.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGatewayTaskSaveDTQ : QueryDTO
    {
        public DataLoadGatewayTaskDTO GatewayTask { get; set; }
    }
}

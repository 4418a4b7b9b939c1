/*
 * Query carrying the code of one gateway task to fetch.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGatewayTaskGetDTQ : QueryDTO
    {
        public System.Guid GatewayTaskCode { get; set; }
    }
}

/*
 * Query carrying the code of one process instance to fetch.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadInstanceGetDTQ : QueryDTO
    {
        public long InstanceCode { get; set; }
    }
}

/*
 * Query carrying the data load process to run as a job.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadJobDTQ : QueryDTO
    {
        public DataLoadProcessVO DataLoadProcess { get; set; }
    }
}

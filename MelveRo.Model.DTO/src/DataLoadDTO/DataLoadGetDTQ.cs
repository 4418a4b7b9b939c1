/*
 * Query carrying the integer code of one data load to fetch.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGetDTQ : QueryDTO
    {
        public int Code { get; set; }
    }
}

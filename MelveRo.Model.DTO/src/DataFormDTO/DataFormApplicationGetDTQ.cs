/*
 * Query with an optional application code; null means none was given.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormApplicationGetDTQ : QueryDTO
    {
        public int? ApplicationCode { get; set; }
    }
}

/*
 * Query carrying a single string code, inheriting the rest from QueryDTO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormCheckPollingDTQ : QueryDTO
    {
        public string Code { get; set; }
    }
}

/*
 * Carries a timezone as an integer offset and a standard name.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class TimezoneDTQ : QueryDTO
    {
        public int OffSet { get; set; }
        public string StandardName { get; set; }
    }
}

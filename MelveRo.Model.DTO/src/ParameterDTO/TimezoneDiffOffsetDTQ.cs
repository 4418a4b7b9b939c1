/*
 * Carries only the application's time zone standard name for an offset query.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class TimezoneDiffOffsetDTQ : QueryDTO
    {
        public string ApplicationTimeZoneStandardName { get; set; }
    }
}

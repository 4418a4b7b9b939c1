/*
 * Carries a retention period in months as an int, which is 0 if unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ManagerDTO.LogException
{
    public class LogExceptionDeleteDTQ : QueryDTO
    {
        public int RetentionInMonths { get; set; }
    }
}

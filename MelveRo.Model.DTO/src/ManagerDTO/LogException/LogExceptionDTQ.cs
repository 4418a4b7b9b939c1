/*
 * Query with an optional exception code plus optional Start and Length values, all nullable longs.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ManagerDTO.LogException
{
    public class LogExceptionDTQ : QueryDTO
    {
        public long? Code { get; set; }
        public long? Start { get; set; }
        public long? Length { get; set; }
    }
}

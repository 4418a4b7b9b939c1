/*
 * Query identifying one notification by a long code, 0 by default.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    public class NotifyDTQ : QueryDTO
    {
        public long NotificationCode { get; set; }
    }
}

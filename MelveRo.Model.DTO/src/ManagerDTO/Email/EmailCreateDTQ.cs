/*
 * Wraps an EmailVO. Send starts as true, so the email is flagged for sending unless it is set to
 * false.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Workflow;

namespace MelveRo.Model.DTO.ManagerDTO.Email
{
    public class EmailCreateDTQ : QueryDTO
    {
        public EmailVO Email { get; set; }
        public bool Send { get; set; } = true;
    }
}

/*
 * Query identifying one email by an integer code, 0 by default.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ManagerDTO.Email
{
    public class EmailDTQ : QueryDTO
    {
        public int EmailCode { get; set; }
    }
}

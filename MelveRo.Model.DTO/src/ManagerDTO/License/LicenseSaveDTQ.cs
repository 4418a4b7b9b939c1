/*
 * Query carrying license content as a string to be saved.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ManagerDTO.License
{
    public class LicenseSaveDTQ : QueryDTO
    {
        public string Content { get; set; }
    }
}

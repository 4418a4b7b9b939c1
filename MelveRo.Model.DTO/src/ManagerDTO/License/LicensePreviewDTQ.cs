/*
 * Query carrying license content as a string for a preview.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ManagerDTO.License
{
    public class LicensePreviewDTQ : QueryDTO
    {
        public string Content { get; set; }
    }
}

/*
 * Query selecting an application template by its name string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationTemplateDTQ : QueryDTO
    {
        private string _templateName;

        public string TemplateName { get => _templateName; set => _templateName = value; }
    }
}

/*
 * Query holding an optional application code and a template name, on the shared query base.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionTypeOthersGetDTQ : QueryDTO
    {
        public long? ApplicationCode { get; set; }

        public string TemplateName { get; set; }
    }
}

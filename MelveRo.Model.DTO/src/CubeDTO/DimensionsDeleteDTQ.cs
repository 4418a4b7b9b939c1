/*
 * Query that identifies an application by a GUID string, on the shared query base.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionsDeleteDTQ : QueryDTO
    {
        public string ApplicationGuid { get; set; }
    }
}

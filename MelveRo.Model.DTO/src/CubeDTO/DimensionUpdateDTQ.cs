/*
 * Query naming an application by code and a dimension by string ID, along with a name and
 * description.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionUpdateDTQ : QueryDTO
    {
        public long ApplicationCode { get; set; }

        public string ID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}

/*
 * Query with a nullable application code and a dimension name string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterAttributeDTQ : QueryDTO
    {
        public long? ApplicationCode { get; set; }
        public string DimensionName { get; set; }
    }
}

/*
 * Carries changes as a map from integer key to string value; the map is null until assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterUpdateValuesDTQ : QueryDTO
    {
        public Dictionary<int, string> ParameterChanges { get; set; }
    }
}

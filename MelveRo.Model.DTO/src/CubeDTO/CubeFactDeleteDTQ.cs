/*
 * Carries the application, a context of keys mapped to integer lists, and scenario and time ids
 * for deleting facts.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeFactDeleteDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public Dictionary<string, List<int>> Context { get; set; }
        public string ScenarioId { get; set; }
        public string TimeId { get; set; }
    }
}

/*
 * Query object with an application code and a FormFilters list that starts empty; unlike the other
 * simulation queries, it has no Value string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using System.Collections.Generic;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioSimulationValidateDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public List<FormFilterDTO> FormFilters { get; set; } = new List<FormFilterDTO>();
    }
}

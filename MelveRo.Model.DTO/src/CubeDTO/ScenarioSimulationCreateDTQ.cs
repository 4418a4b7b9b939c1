/*
 * Query object with an application code, a Value string and a FormFilters list that starts empty
 * rather than null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using System.Collections.Generic;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioSimulationCreateDTQ : QueryDTO 
    {
        public int ApplicationCode { get; set; }
        public string Value { get; set; }
        public List<FormFilterDTO> FormFilters { get; set; } = new List<FormFilterDTO>();
    }
}

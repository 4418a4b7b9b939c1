/*
 * Query object with the same shape as the simulation create query: an application code, a Value
 * string and a FormFilters list that starts empty.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioSimulationSummaryDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public string Value { get; set; }
        public List<FormFilterDTO> FormFilters { get; set; } = new List<FormFilterDTO>();
    }
}

/*
 * Pairs an application code with a list of form filters. The list starts as null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioContextDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public List<FormFilterDTO> Filters { get; set; }
    }
}

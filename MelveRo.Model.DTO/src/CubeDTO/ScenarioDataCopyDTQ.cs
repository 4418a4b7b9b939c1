/*
 * Query object with source and destination FormFilterDTO lists, an application code, a Value
 * string, and ExecuteFormulas and IsMove flags.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioDataCopyDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public string Value { get; set; }
        public bool ExecuteFormulas { get; set; }
        public bool IsMove { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so callers can add filters at once. A setter
        /// can still replace either list with null.
        /// </summary>
        public List<FormFilterDTO> Source { get; set; } = new List<FormFilterDTO>();
        public List<FormFilterDTO> Destination { get; set; } = new List<FormFilterDTO>();
    }
}

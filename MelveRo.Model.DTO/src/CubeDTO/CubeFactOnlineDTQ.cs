/*
 * Carries an application code, a date and time, a list of contexts and a map of unique-id lists.
 * Both collections start empty, not null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeFactOnlineDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public DateTime DateTime { get; set; }
        public List<Dictionary<string, List<int>>> Contexts { get; set; } = new List<Dictionary<string, List<int>>>();
        public Dictionary<string, List<string>> ContextsUniqueIds { get; set; } = new Dictionary<string, List<string>>();
    }
}

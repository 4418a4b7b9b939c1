/*
 * Summary result made of a Value string and a MembersAttributes list that starts empty.
 */
using System.Collections.Generic;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioSimulationSummaryDTO
    {
        public string Value { get; set; }
        public List<string> MembersAttributes { get; set; } = new List<string>();
    }
}

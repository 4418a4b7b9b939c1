/*
 * Carries an application code and a scenario code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeTaskGetByScenarioDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public int ScenarioCode { get; set; }

        /// <summary>
        /// Lets callers unpack the query with tuple syntax, for example var (app, scenario) =
        /// query, in the order application then scenario.
        /// </summary>
        public void Deconstruct(out int applicationCode, out int scenarioCode)
        {
            applicationCode = ApplicationCode;
            scenarioCode = ScenarioCode;
        }
    }
}

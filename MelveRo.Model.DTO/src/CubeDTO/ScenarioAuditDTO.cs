/*
 * Defines one audit row (user name, update time, value and its text) and the query that selects
 * audit rows by application, scenario code and a time-code range. IsScenarioCodeUniqueID decides
 * how the scenario code is read.
 */
using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioAuditDTO
    {
        string _userName;
        DateTime _updatedDateTime;
        int _afterValue;
        string _afterValueText;

        public string UserName { get => _userName; set => _userName = value; }
        public DateTime UpdatedDateTime { get => _updatedDateTime; set => _updatedDateTime = value; }
        public int AfterValue { get => _afterValue; set => _afterValue = value; }
        public string AfterValueText { get => _afterValueText; set => _afterValueText = value; }
    }    

    public class ScenarioAuditDTQ : QueryDTO
    {
        public long ApplicationCode { get; set; }
        public string ScenarioCode { get; set; }

        public long TimeCodeInitial { get; set; }
        /// <summary>
        /// The final time code is nullable, so the range may be open-ended. The initial code is
        /// always present.
        /// </summary>
        public long? TimeCodeFinal { get; set; }

        /// <summary>
        /// Returns true whenever ScenarioCode does not parse as an int. For example, "42" gives
        /// false, while "abc", null and "3000000000" (too large for int) all give true.
        /// </summary>
        public bool IsScenarioCodeUniqueID() 
        {
            return !int.TryParse(ScenarioCode, out var scenarioCodeInInt);
        }
    }
}

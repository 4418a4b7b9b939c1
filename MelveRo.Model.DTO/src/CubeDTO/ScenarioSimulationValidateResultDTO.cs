/*
 * Simulation validation result whose Highlight flags mirror their Show flags. Its custom-message
 * check is on whenever CustomMessage is non-empty.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioSimulationValidateResultDTO
    {
        public bool ShowDimensionRequired { get; set; }
        public bool HighlightDimensionRequired => ShowDimensionRequired;

        public bool ShowTimeDimensionLeafMembersRequired { get; set; }
        public bool HighlightTimeDimensionLeafMembersRequired => ShowTimeDimensionLeafMembersRequired;

        public string CustomMessage { get; set; }
        public bool ShowCustomMessageRequired => !string.IsNullOrEmpty(CustomMessage);

        /// <summary>
        /// True only if both Show flags are false and CustomMessage is null or empty.
        /// </summary>
        public bool IsValid => !ShowDimensionRequired &&
                               !ShowTimeDimensionLeafMembersRequired &&
                               !ShowCustomMessageRequired;
    }
}

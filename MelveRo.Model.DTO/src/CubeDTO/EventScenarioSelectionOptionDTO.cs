/*
 * Holds an application code and a scenario code with a scenario name, and derives a pipe-joined
 * key from the two codes.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class EventScenarioSelectionOptionDTO
    {
        public int ApplicationCode { get; set; }

        public int ScenarioCode { get; set; }

        public string ScenarioName { get; set; }

        public string GetEventKey()
        {
            // Codes 3 and 7 give "3|7"; a zero in either code gives null.
            if (this.ApplicationCode != 0 && this.ScenarioCode != 0)
            {
                return string.Format("{0}|{1}", this.ApplicationCode, this.ScenarioCode);
            }

            return null;
        }
    }
}

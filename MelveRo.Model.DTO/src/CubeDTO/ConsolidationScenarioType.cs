/*
 * Three states with implicit values 0 to 2, so Unopened is the default.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public enum ConsolidationScenarioType
    {
        Unopened,
        Opened,
        Closed,
    }
}

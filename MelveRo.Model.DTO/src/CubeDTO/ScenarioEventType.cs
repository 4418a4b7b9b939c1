/*
 * Six event kinds are numbered 1 to 6, and 0 names none of them.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public enum ScenarioEventType
    {
        Creating = 1,
        Simulation = 2,
        DataCopy = 3,
        CleanData = 4,
        Reversion = 5,
        DataMove = 6
    }
}

namespace MelveRo.Model.DTO.CubeDTO
{
    /// <summary>
    /// How a simulation's Value changes the chosen fact values.
    /// </summary>
    public enum ScenarioSimulationOperationType
    {
    }
}

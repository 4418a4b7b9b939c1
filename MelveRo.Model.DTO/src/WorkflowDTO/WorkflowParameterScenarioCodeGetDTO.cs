namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// DTO utilizado   para la obtención del parámetro de escenarios en la transición WF_INSTA_GET
    /// </summary>
    public class WorkflowParameterScenarioCodeGetDTO
    {
        /// <summary>
        /// Código del escenario
        /// </summary>
        public int? ScenarioCode { get; set; }

        /// <summary>
        /// Código de la aplicación
        /// </summary>
        public int? ApplicationCode { get; set; }

        /// <summary>
        /// Nombre del escenario
        /// </summary>
        public string ScenarioName { get; set; }
    }
}

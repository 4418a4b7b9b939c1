namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// DTO utilizado   para la obtención del parámetro de entidades en la transición WF_INSTA_GET
    /// </summary>
    public class WorkflowParameterEntityCodeGetDTO
    {
        /// <summary>
        /// Código de la entidad
        /// </summary>
        public int? EntityCode { get; set; }

        /// <summary>
        /// Código de la aplicación
        /// </summary>
        public int? AppCode { get; set; }

        /// <summary>
        /// Nombre de la entidad
        /// </summary>
        public string EntityName { get; set; }
    }
}

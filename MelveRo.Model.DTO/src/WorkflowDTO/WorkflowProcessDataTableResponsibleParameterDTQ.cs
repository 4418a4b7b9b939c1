using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Use this DTO to get mapping between data table colums and their responsible.
    /// </summary>
    public class WorkflowProcessDataTableResponsibleParameterDTQ : QueryDTO
    {
        /// <summary>
        /// Nullable, so the query may be built without a process code.
        /// </summary>
        public long? ProcessCode { get; set; }
    }
}

using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Use this DTO to save data table responsible column mapping.
    /// </summary>
    public class WorkflowProcessDataTableResponsibleSaveDTQ : QueryDTO
    {
        /// <summary>
        /// These codes are int while other process queries use long, so values beyond int range do
        /// not fit.
        /// </summary>
        public int WorkflowProcessCode { get; set; }
        public int DataTableCode { get; set; }
        public string DataTableResponsibleColumnName { get; set; }
        public string DataTableResponsibleColumnValue { get; set; }
        public string DataTableResponsibleColumnSort { get; set; }
    }
}

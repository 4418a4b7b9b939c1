/*
 * Carries a report's code with its new path and external resource string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerUpdateDTQ : QueryDTO
    {
        #region Public Properties
        public long Code { get; set; }
        public string Path { get; set; }
        public string ExternalResource { get; set; }
        #endregion
    }
}

/*
 * Asks for reports of one ReportType to synchronize within an application.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportSyncGetDTQ : QueryDTO
    {
        #region Public Properties
        public ReportType ReportType { get; set; }
        public int ApplicationCode { get; set; }
        #endregion
    }
}

/*
 * Carries a ReportType and the parent explorer object code under which synced reports are updated.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportSyncUpdateDTQ : QueryDTO
    {
        #region Public Properties
        public long ExplorerObjectParentCode { get; set; }
        public ReportType ReportType { get; set; }
        #endregion
    }
}

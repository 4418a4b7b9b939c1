/*
 * Carries reports of one ReportType to save under a parent explorer object; the Reports list stays
 * null until assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportFolderSaveDTQ : QueryDTO
    {
        #region Public Properties
        public long ExplorerObjectParentCode { get; set; }
        public ReportType ReportType { get; set; }
        public List<ReportDTO> Reports { get; set; }
        #endregion
    }
}

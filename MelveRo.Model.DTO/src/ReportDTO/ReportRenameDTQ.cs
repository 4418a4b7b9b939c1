/*
 * Carries reports of one ReportType to rename; the Reports list stays null until assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportRenameDTQ : QueryDTO
    {
        #region Public Properties
        public ReportType ReportType { get; set; }
        public List<ReportDTO> Reports { get; set; }
        #endregion
    }
}

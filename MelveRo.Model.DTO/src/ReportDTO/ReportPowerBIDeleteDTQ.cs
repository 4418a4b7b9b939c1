/*
 * Carries one field-backed report code plus a list of reports to delete; the list stays null until
 * assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportPowerBIDeleteDTQ : QueryDTO
    {
        #region Private Members
        private long _reportCode;
        #endregion

        #region Public Properties
        public long ReportCode { get => _reportCode; set => _reportCode = value; }
        public List<ReportDTO> Reports { get; set; }
        #endregion
    }
}

/*
 * Carries reports to save; the constructor sets Reports to an empty list, so callers can add to it
 * without a null check.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerSaveDTQ : QueryDTO
    {
        #region Public Properties
        public List<ReportDTO> Reports { get; set; }
        #endregion

        #region Public Constructors
        public ReportServerSaveDTQ()
        {
            this.Reports = new List<ReportDTO>();
        }
        #endregion
    }
}

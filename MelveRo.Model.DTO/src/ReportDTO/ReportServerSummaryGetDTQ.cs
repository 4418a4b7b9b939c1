/*
 * Asks for a report server summary within an application, carrying metadata, chosen reports and
 * removed reports. The constructor fills ReportsServerMetadata and Reports with empty lists, but
 * ReportsRemoved stays null until assigned.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerSummaryGetDTQ : QueryDTO
    {
        #region Public Properties
        public int ApplicationCode { get; set; }
        public List<ReportServerMetadataDTO> ReportsServerMetadata { get; set; }
        public List<ReportServerDTO> Reports { get; set; }
        public List<ReportServerDTO> ReportsRemoved { get; set; }
        #endregion

        #region Constructors
        public ReportServerSummaryGetDTQ() : base()
        {
            this.ReportsServerMetadata = new List<ReportServerMetadataDTO>();
            this.Reports = new List<ReportServerDTO>();
        }
        #endregion
    }
}

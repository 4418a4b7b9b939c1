/*
 * Groups report server metadata with the entries marked selected and removed; the constructor
 * starts all three lists empty, so none is null until reassigned.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerSummaryDTO
    {
        #region Public Properties
        public List<ReportServerMetadataDTO> ReportsServerMetadata { get; set; }
        public List<ReportServerDTO> Selected { get; set; }
        public List<ReportServerDTO> Removed { get; set; }
        #endregion

        #region Constructors
        public ReportServerSummaryDTO() : base()
        {
            this.ReportsServerMetadata = new List<ReportServerMetadataDTO>();
            this.Selected = new List<ReportServerDTO>();
            this.Removed = new List<ReportServerDTO>();
        }
        #endregion
    }
}

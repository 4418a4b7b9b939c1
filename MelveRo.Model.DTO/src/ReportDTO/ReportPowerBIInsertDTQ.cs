/*
 * Carries the name, the string report id and the long source report code for inserting a report,
 * each held in a private backing field behind a plain property.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportPowerBIInsertDTQ : QueryDTO
    {
        #region Private Members
        private string _name;
        private string _reportId;
        private long _sourceReportCode;
        #endregion

        #region Public Properties
        public string Name
        {
            get => _name;
            set => _name = value;
        }
        public string ReportId
        {
            get => _reportId;
            set => _reportId = value;
        }
        public long SourceReportCode
        {
            get => _sourceReportCode;
            set => _sourceReportCode = value;
        }
        #endregion
    }
}

/*
 * Asks for a report by code within an application, with ExtractXML flagging whether its XML is
 * wanted.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportPowerBIDTQ : QueryDTO
    {
        #region Public Properties
        public long ReportCode { get; set; }
        public int ApplicationCode { get; set; }
        public bool ExtractXML { get; set; }
        #endregion
    }
}

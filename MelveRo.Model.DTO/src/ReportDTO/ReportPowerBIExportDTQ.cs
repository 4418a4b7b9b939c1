/*
 * Carries export settings for one report object: output format, bookmark state, page name, and
 * whether hidden tabs are left out.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public class ReportPowerBIExportDTQ : QueryDTO
    {
        public long ReportObjectCode { get; set; }
        public string Format { get; set; }
        public string BookmarkState { get; set; }
        public bool ExcludeHiddenTabs { get; set; }
        public string PageName { get; set; }
    }
}

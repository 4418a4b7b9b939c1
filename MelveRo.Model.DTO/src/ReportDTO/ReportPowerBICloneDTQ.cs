/*
 * Carries a report code, a new name and an XMLVO payload for cloning a report.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO;

using Newtonsoft.Json;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportPowerBICloneDTQ : QueryDTO
    {
        #region Public Properties
        public long ReportCode { get; set; }
        public string Name { get; set; }
        public XMLVO XML { get; set; }
        #endregion
    }
}

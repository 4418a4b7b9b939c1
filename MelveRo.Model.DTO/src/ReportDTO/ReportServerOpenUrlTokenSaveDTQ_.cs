/*
 * Carries only a long Code for an open-URL token save.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerOpenUrlTokenSaveDTQ_ : QueryDTO
    {
        #region Public Properties
        public long Code { get; set; }
        #endregion
    }
}

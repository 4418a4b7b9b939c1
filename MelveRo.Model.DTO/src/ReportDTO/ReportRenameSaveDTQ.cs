/*
 * Carries a single rename: the report's long code and its new name.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportRenameSaveDTQ : QueryDTO
    {
        #region Public Properties

        public long Code { get; set; }
        public string Name { get; set; }
        #endregion
    }
}

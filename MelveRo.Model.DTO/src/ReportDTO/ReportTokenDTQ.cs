/*
 * Carries a user name, the roles as one string, and a report code for a report token, with each
 * property wrapping a private field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportTokenDTQ : QueryDTO
    {
        #region Private Members
        private string _userName;
        private string _roles;
        private long _reportCode;
        #endregion

        #region Public Properties
        public string UserName { get => _userName; set => _userName = value; }
        public string Roles { get => _roles; set => _roles = value; }
        public long ReportCode { get => _reportCode; set => _reportCode = value; }
        #endregion
    }
}

/*
 * Asks for all parameters of one user, identified by a long user code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class UserParametersGetDTQ : QueryDTO
    {
        #region  Public Property
        public long UserCode {  get; set; }
        #endregion
    }
}

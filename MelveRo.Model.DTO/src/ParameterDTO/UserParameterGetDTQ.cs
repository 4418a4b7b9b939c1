/*
 * Identifies one user parameter by a long user code and a string parameter code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class UserParameterGetDTQ : QueryDTO
    {
        #region  Public Property
        public long UserCode {  get; set; }
        public string ParameterCode {  get; set; }
        #endregion
    }
}

/*
 * Asks for a group's parameters by code, with a nullable IsGlobalGroup that may stay unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class GroupParametersGetDTQ : QueryDTO
    {
        #region  Public Property
        public int GroupCode {  get; set; }
        public bool? IsGlobalGroup { get; set; }
        #endregion
    }
}

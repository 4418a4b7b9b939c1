/*
 * Identifies one group parameter by an integer group code and a string parameter code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class GroupParameterGetDTQ : QueryDTO
    {
        #region  Public Property
        public int GroupCode {  get; set; }
        public string ParameterCode {  get; set; }
        #endregion
    }
}

/*
 * Asks for a parameter list by code and an optional application code, plus a ParameterListType
 * value.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class ParameterListDTQ : QueryDTO
    {
        #region Public Properties
        public string Code { get; set; }
        public long? ApplicationCode { get; set; }
        public ParameterListType ParameterListType { get; set; }
        #endregion
    }
}

/*
 * Carries one string, named Base64String, as the sole payload of a query.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class ParameterBase64DTQ : QueryDTO
    {
        #region Public Properties
        public string Base64String { get; set; }
        #endregion
    }
}

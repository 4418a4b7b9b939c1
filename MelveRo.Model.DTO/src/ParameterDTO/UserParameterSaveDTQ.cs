/*
 * Carries a user code and its UserParameterDTO items to save; the list starts empty rather than
 * null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class UserParameterSaveDTQ : QueryDTO
    {
        #region  Public Property
        public long UserCode { get; set; }
        public List<UserParameterDTO> Parameters { get; set; } = new();
        #endregion
    }
}

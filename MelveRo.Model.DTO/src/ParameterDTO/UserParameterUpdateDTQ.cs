/*
 * Carries a batch of UserParameterDTO items to update; the list starts empty rather than null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class UserParameterUpdateDTQ : QueryDTO
    {
        #region Public Property

        public List<UserParameterDTO> Parameters { get; set; } = new();
        #endregion
    }
}

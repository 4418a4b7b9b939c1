/*
 * Carries a batch of GroupParameterDTO items to update; the list starts empty rather than null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class GroupParameterUpdateDTQ : QueryDTO
    {
        #region Public Property

        public List<GroupParameterDTO> Parameters { get; set; } = new();
        #endregion
    }
}

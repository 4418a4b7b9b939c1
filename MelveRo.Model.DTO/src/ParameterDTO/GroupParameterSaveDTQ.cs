/*
 * Carries a group code and its GroupParameterDTO items to save; the list starts empty rather than
 * null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class GroupParameterSaveDTQ : QueryDTO
    {
        #region  Public Property
        public int GroupCode { get; set; }
        public List<GroupParameterDTO> Parameters { get; set; } = new();
        #endregion
    }
}

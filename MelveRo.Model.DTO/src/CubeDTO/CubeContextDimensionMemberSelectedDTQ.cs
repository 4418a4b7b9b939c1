/*
 * Carries a list of form filters, which starts empty rather than null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextDimensionMemberSelectedDTQ : QueryDTO
    {
        public List<FormFilterDTO> FormFilters { get; set; } = new List<FormFilterDTO>();
    }
}

/*
 * Query wrapping a whole LoadParameterDTO; the property is null unless assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterFullUpdateDTQ : QueryDTO
    {
        public LoadParameterDTO LoadParameter { get; set; }
    }
}

/*
 * Query wrapping a LoadParameterDTO; the property is null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterInsertDTQ : QueryDTO
    {
        public LoadParameterDTO LoadParameter { get; set; }
    }
}

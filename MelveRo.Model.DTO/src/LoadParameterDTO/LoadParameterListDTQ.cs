/*
 * Query carrying a non-nullable integer application code, which defaults to 0.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterListDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
    }
}

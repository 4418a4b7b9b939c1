/*
 * Query wrapping a LoadParameterDTO under the property name Parameter.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterGetValueOptionsDTQ : QueryDTO
    {
        public LoadParameterDTO Parameter { get; set; }
    }
}

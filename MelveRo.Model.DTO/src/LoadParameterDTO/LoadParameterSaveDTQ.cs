/*
 * Query pairing a nullable explorer object code with a LoadParameterDTO, both null until assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterSaveDTQ : QueryDTO
    {
        public long? ExplorerObjectCode { get; set; }
        public LoadParameterDTO LoadParameter { get; set; }
    }
}

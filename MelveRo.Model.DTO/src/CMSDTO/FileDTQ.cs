/*
 * Query object selecting a file by Code, with a LoadFileBase64 flag.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    public class FileDTQ : QueryDTO
    {
        public long Code { get; set; }
        public bool LoadFileBase64 { get; set; }
    }
}

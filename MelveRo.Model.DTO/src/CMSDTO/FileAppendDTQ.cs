/*
 * Query object naming a file by numeric FileCode, plus a string Content.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    public class FileAppendDTQ : QueryDTO
    {
        public long FileCode { get; set; }
        public string Content { get; set; }
    }
}

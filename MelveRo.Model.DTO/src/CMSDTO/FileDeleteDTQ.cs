/*
 * Query object naming the file to delete by its numeric Code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    public class FileDeleteDTQ : QueryDTO
    {
        public long Code { get; set; }
    }
}

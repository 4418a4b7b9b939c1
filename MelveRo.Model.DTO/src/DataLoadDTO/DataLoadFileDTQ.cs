/*
 * Query that identifies a file by its long code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadFileDTQ : QueryDTO
{
    public long FileCode { get; set; }
}

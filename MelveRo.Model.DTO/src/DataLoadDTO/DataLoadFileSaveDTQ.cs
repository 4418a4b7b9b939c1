/*
 * Query for saving a file by name and content. Code is nullable, so it can be absent.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadFileSaveDTQ : QueryDTO
{
    public long? Code { get; set; }
    public string Name { get; set; }
    public string Content { get; set; }
}

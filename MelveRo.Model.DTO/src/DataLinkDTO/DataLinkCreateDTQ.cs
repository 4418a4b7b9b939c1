/*
 * Wraps one DataLinkVO in a QueryDTO; DataLink starts as an empty instance, not null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO;

public class DataLinkCreateDTQ : QueryDTO
{
    public DataLinkVO DataLink { get; set; } = new();
}

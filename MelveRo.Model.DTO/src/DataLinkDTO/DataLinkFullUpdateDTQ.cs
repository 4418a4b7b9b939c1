/*
 * Carries one DataLinkVO on a QueryDTO; the initializer keeps DataLink non-null until a setter
 * assigns otherwise.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO;

public class DataLinkFullUpdateDTQ : QueryDTO
{
    public DataLinkVO DataLink { get; set; } = new();
}

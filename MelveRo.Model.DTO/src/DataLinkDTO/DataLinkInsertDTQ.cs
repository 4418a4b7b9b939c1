/*
 * Same shape as the other DataLink requests: a QueryDTO holding one pre-created DataLinkVO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO;

public class DataLinkInsertDTQ : QueryDTO
{
    public DataLinkVO DataLink { get; set; } = new();
}

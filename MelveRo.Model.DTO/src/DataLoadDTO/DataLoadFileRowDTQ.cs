/*
 * Query giving a file code and an optional, nullable row count.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadFileRowDTQ : QueryDTO
{
    public long FileCode { get; set; }
    public long? Count { get; set; }
}

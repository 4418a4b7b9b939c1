/*
 * Query carrying the int code of a data load execution to fetch.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadExecuteGetDTQ : QueryDTO
{
    public int Code { get; set; }
}

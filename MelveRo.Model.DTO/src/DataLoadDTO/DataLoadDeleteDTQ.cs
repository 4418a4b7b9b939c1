/*
 * Query carrying the int code of the data load to delete.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadDeleteDTQ : QueryDTO
{
    public int Code { get; set; }
}

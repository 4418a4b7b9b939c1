/*
 * Query with two long codes: the ETL mapping and the load parameter.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadFactGetDTQ : QueryDTO
{
    public long ETLMappingCode { get; set; }
    public long LoadParameterCode { get; set; }
}

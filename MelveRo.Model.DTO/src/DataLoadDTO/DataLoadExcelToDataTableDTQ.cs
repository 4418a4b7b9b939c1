/*
 * Query with four long codes: data load source, source column, source row and data load
 * destination.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadExcelToDataTableDTQ : QueryDTO
{
    public long DataLoadSourceCode { get; set; }
    public long SourceColumnCode { get; set; }
    public long SourceRowCode { get; set; }
    public long DataLoadDestinationCode { get; set; }
}

/*
 * Query carrying a file code, a row count and string properties for a CSV preview.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadCSVPreviewDTQ : QueryDTO
{
    public long FileCode { get; set; }
    public long Count { get; set; }
    public Dictionary<string, string> Properties { get; set; }
}

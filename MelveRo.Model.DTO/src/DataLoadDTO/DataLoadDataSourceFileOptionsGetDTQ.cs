/*
 * Query naming a file by code, the data form codes to consider, and file properties as string
 * pairs.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadDataSourceFileOptionsGetDTQ : QueryDTO
{
    public long FileCode { get; set; }
    public List<long> DataFormCodes { get; set; }
    public Dictionary<string, string> FileProperties { get; set; }
}

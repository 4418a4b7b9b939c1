/*
 * Query listing the data table codes to run a data load on.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DimensionDataLoadDTO;
using Torvadex.Torvadex.VO.DataLoad;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadExecuteDTQ : QueryDTO
{
    public List<int> DataTableCodes { get; set; }

    /// <summary>
    /// Starts DataTableCodes as an empty list, so callers can Add codes without a null check.
    /// </summary>
    public DataLoadExecuteDTQ()
    {
        DataTableCodes = new List<int>();
    }
}

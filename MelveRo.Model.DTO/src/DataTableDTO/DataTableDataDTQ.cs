/*
 * Query carrying a System.Data.DataTable of rows together with the target data table's code and
 * DataTableVO. It also carries metadata-check, update and incremental-load settings.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;
using System;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableDataDTQ : QueryDTO
{
    public System.Data.DataTable Table { get; set; }
    public int DataTableCode { get; set; }
    public bool CheckMetadata { get; set; }
    public DataTableVO DataTable { get; set; }
    public bool CanUpdateDataTable { get; set; }
    /// <summary>
    /// Incremental loading is off unless set. The date column name and both date bounds are
    /// nullable and may stay null.
    /// </summary>
    public bool IsIncrementalLoad { get; set; } = false;
    public string? IncrementalLoadDateColumnName { get; set; }
    public DateTime? IncrementalLoadStartDate { get; set; }
    public DateTime? IncrementalLoadEndDate { get; set; }    
}

/*
 * Describes a data table link. It holds the link type, an optional source data table, application
 * and dimension ids and names, a lookup concat string and per-column lookups.
 */
using System;
using System.Collections.Generic;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableLinkSmallDTO
{
    public int Code { get; set; }
    public DataTableLinkType Type { get; set; }
    public long? SourceDataTableId { get; set; }
    public string SourceDataTableName { get; set; }
    public int? ApplicationId { get; set; }
    public string DimensionId { get; set; }
    public string ApplicationName { get; set; }
    public string DimensionName { get; set; }
    public string LookupConcat { get; set; }

    /// <summary>
    /// ColumnLookup starts as an empty list, so callers can add entries without a null check. Each
    /// entry's Code defaults to -1.
    /// </summary>
    public List<DataTableLinkLookupSmallDTO> ColumnLookup { get; set; } = new();
}

/*
 * Compact description of a data table. It covers codes and explorer codes, name, description,
 * creation type and source data, distinct and audit flags, storage settings, and its columns and
 * links.
 */
using System.Collections.Generic;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableSmallDTO
{
    public int? Code { get; set; }
    public long? ExplorerCode { get; set; }
    public long? ExplorerParentCode { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public DataTableSourceType CreationType { get; set; }
    public string SourceData { get; set; }
    public bool UseDistinct { get; set; }
    public bool UseAudit { get; set; }
    public int? StorageCode { get; set; }
    public string StorageFolder { get; set; }
    /// <summary>
    /// Defaults to true, so null rows are allowed unless a caller turns this off.
    /// </summary>
    public bool CanInsertNullRows { get; set; } = true;

    /// <summary>
    /// Columns and Links start as empty lists and are not null after construction.
    /// </summary>
    public List<DataTableColumnSmallDTO> Columns { get; set; } = new();
    public List<DataTableLinkSmallDTO> Links { get; set; } = new();
}

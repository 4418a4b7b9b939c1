/*
 * Maps one source column to an optional lookup column by code, name, type and id.
 */
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableLinkLookupSmallDTO
{
    /// <summary>
    /// Code starts at -1 until a caller sets it.
    /// </summary>
    public int Code { get; set; } = -1;
    public int SourceColumn { get; set; }
    public int? LookupColumn { get; set; }
    public string LookupColumnName { get; set; }
    public DataTableColumnType? LookupColumnType { get; set; }
    public string LookupColumnID { get; set; }
}

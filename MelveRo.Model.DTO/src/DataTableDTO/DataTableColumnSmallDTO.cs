/*
 * Compact column description: an optional code, names and alias, view and data types, nullability,
 * an optional text size and an expression string.
 */
using MelveRo.Model.DTO.DataFormDTO;
using Torvadex.Torvadex.VO.DataLoad;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableColumnSmallDTO
{
    public int? Code { get; set; }
    public string Name { get; set; }
    public string ColumnName { get; set; }
    public string Alias { get; set; }
    public DataTableColumnViewType ViewType { get; set; }
    public DataTableColumnDataType Type { get; set; }
    public bool Nullable { get; set; }
    public int? TextSize { get; set; }
    public string Expression { get; set; }
}

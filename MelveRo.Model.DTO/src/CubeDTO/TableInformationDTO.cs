/*
 * Holds a table's id and columns, and derives a prefixed table name and a cached comma-separated
 * column list.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO;

public class TableInformationDTO
{
    public string TableId { get; set; }
    public List<string> NonIdentityColumns { get; set; }
    public string DimensionColumnName { get; set; }
    private string _nonIdentityColumnsAsString;
    public string NonIdentityColumnsAsString
    {
        get
        {
            // Joined once on first read, so later changes to NonIdentityColumns don't show here.
            if (_nonIdentityColumnsAsString == null)
            {
                _nonIdentityColumnsAsString = string.Join(", ", this.NonIdentityColumns.ToArray());
            }

            return _nonIdentityColumnsAsString;
        }
    }
    public string TableName
    {
        get
        {
            // For example, TableId "42" yields "DT_42".
            return "DT_" + this.TableId;
        }
    }

}

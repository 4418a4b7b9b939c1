/*
 * Result holding a name, an application code and a data table name.
 */
namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadFactGetDTO
{
    public string Name { get; set; }
    public int ApplicationCode { get; set; }
    public string DataTableName { get; set; }
}

/*
 * Plain holder of four strings with no logic; none is initialized, so each starts null.
 */
namespace MelveRo.Model.DTO.ManagerDTO.Tai;

public class TaiContentDTO
{
    public string Type { get; set; }
    public string TypeCode { get; set; }
    public string Name { get; set; }
    public string Content { get; set; }
}

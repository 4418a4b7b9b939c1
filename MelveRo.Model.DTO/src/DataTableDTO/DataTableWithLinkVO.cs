using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

/// <summary>
/// Name and code pair, made from a DataTableVO by explicit cast.
/// </summary>
public class DataTableWithLinkVO
{
    public string Name { get; set; }
    public long Code { get; set; }
    
    /// <summary>
    /// Copies only Name and Code; the cast reads both, so the source object must not be null.
    /// </summary>
    public static explicit operator DataTableWithLinkVO(DataTableVO tableVO)
    {
        return new DataTableWithLinkVO
        {
            Name = tableVO.Name,
            Code = tableVO.Code,
        };
    }
}

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableValueFileDTO
{
    public int Id { get; set; }
    public byte[] File { get; set; }
    public string FileName { get; set; }
}

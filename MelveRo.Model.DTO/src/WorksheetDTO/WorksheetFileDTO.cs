/*
 * Holds a file's content type, name and full contents as a byte array.
 */
namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFileDTO
    {
        public string ContentType { get; set; }
        public string FileName { get; set; }
        public byte[] FileContent { get; set; }
    }
}

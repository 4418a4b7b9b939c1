/*
 * Holds an exported file's content type, name and content as a Stream.
 */
using System.IO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetExportFileDTO 
    {
        public string ContentType { get; set; }
        public string FileName { get; set; }
        public Stream FileStream { get; set; }
        
    }
}

/*
 * Describes a file, holding raw bytes in Content and a separate ContentBase64 string.
 */
using System;
namespace MelveRo.Model.DTO.CMSDTO
{
    public class FileDTO
    {
        public long Code { get; set; }
        public string Name { get; set; }
        public byte[] Content { get; set; }
        public DateTime LastModified { get; set; }
        public string ContentBase64 { get; set; }
    }
}

/*
 * Attachment value: a code, a file name, a media type, the content as a string, and a content id
 * with an embedded flag.
 */
namespace MelveRo.Model.DTO.ManagerDTO.Email
{
    public class EmailAttachmentVO
    {
        public int Code { get; set; }
        public string FileName { get; set; }
        public string MediaType { get; set; }
        public string Data { get; set; }
        public string ContentId { get; set; }
        public bool Embedded { get; set; }
    }
}

/*
 * Query carrying an upload as a Stream, with an optional body length and a content type.
 */
using System.IO;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    public class DataLinkImportDTQ : QueryDTO
    {
        public long? BodyLength { get; set; }
        public string ContentType { get; set; }
        public Stream FileStream { get; set; }
    }
}

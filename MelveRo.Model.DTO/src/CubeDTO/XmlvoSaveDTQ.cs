/*
 * Query object carrying an XMLVO with Synchronizing and Compress flags.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class XmlvoSaveDTQ : QueryDTO
    {
        public XMLVO Xml { get; set; }

        public bool Synchronizing { get; set; }

        /// <summary>
        /// Read-only, and read through Identity each time it is accessed.
        /// </summary>
        public string UserLogin => Identity.UserLogin;

        public bool Compress{ get; set; }
    }
}

/*
 * Query pairing a Torvadex cube with a Torvadex data link.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    public class DataLinkDataCopyQueryGetDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }
        /// <summary>
        /// The full name is needed here, because this namespace's own DataLinkVO would otherwise be
        /// chosen.
        /// </summary>
        public Torvadex.Torvadex.VO.Administration.DataLinkVO DataLink { get; set; }
    }
}

/*
 * Query carrying a cube and a list of integer group codes, both null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatApplicationDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }
        public List<int> Groups { get; set; }
    }
}

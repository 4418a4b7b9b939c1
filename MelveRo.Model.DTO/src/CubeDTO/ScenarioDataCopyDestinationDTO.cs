/*
 * Groups a dimension and its chosen members with a Context pair made of a string key and a list of
 * strings.
 */
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioDataCopyDestinationDTO
    {
        public DimensionVO Dimension { get; set; }
        public KeyValuePair<string, List<string>> Context { get; set; }
        public List<MemberVO> Members { get; set; }
    }
}

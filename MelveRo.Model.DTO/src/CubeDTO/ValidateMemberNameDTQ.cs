/*
 * Carries a NewName with its dimension and member; it does not extend QueryDTO.
 */
using Torvadex.Torvadex.VO.Administration;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ValidateMemberNameDTQ
    {
        public string NewName { get; set; }
        public DimensionVO Dimension { get; set; }
        public MemberVO Member { get; set; }
    }
}

/*
 * Carries a cube, form, dimension and a list of form filter members for describing members. The
 * list starts null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeMembersDescriptionDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }
        public FormVO Form { get; set; }
        public DimensionVO Dimension { get; set; }
        public List<FormFilterMemberVO> FormFilterMembers { get; set; }
    }
}

/*
 * Query pairing a dimension with a list of form filter attributes.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeAttributesDescriptionDTQ : QueryDTO
    {
        public DimensionVO Dimension { get; set; }
        public List<FormFilterAttributeVO> FormFilterAttributes { get; set; }
    }
}

/*
 * Pairs a selected member name with a Torvadex MemberRelationship chosen as its aggregation.
 */
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    public class DataLinkExecutionDimensionFilterDTO
    {
        public string SelectedMember { get; set; }
        public MemberRelationship SelectedAggregation { get; set; }
    }
}

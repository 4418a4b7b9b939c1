/*
 * Node of a hierarchy member tree holding a member's code, dimension, ID, name and aggregation,
 * collapsed and selected flags, and its child nodes.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class HierarchyMemberTreeDTO
    {
        public int Code { get; set; }

        public string DimensionId { get; set; }

        public string MemberId { get; set; }

        public string MemberName { get; set; }

        public int AggregationCode { get; set; }

        public string AggregationName { get; set; }

        public bool Collapsed { get; set; }

        public bool Selected { get; set; }

        /// <summary>
        /// Children is not initialized, so a node may carry a null list.
        /// </summary>
        public List<HierarchyMemberTreeDTO> Children { get; set; }
    }
}

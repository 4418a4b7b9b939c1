/*
 * Groups member ids under one dimension id; the member list starts null.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionMemberCollectionDTO
    {
        public string DimensionId { get; set; }
        public List<string> MemberIds { get; set; }
    }
}

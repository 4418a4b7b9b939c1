/*
 * Pairs an entity member id with an intercompany member id; the two-argument constructor takes
 * them in that order.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Consolidation
{
    [Serializable]
    [DataContract()]
    public class ConsolidationICMemberVO
    {
        [DataMember()]
        public int EntityMemberId { get; set; }
        [DataMember()]
        public int ICMemberId { get; set; }

        public ConsolidationICMemberVO()
        {
        }

        public ConsolidationICMemberVO(int entityMemberId, int icMemberId)
        {
            this.EntityMemberId = entityMemberId;
            this.ICMemberId = icMemberId;
        }
    }
}

/*
 * Holds one member selection within a cube context dimension: a member id and the
 * MemberRelationship that CubeContextVO.Convert maps to and from a form filter member's
 * Aggregation.
 */
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable()]
    [DataContract()]
    public class CubeContextDimensionMemberVO
    {
        [DataMember()]
        public int Code { get; set; }
        [DataMember()]
        public string MemberId { get; set; }
        [DataMember()]
        public MemberRelationship Relationship { get; set; }
    }
}

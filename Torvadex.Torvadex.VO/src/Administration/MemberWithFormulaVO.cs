using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// A member that has a formula, with its dimension, as listed by CubeVO.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberWithFormulaVO
    {
        [DataMember]
        public String DimensionId { get; set; }
        [DataMember]
        public String DimensionName { get; set; }
        [DataMember]
        public String DimensionType { get; set; }
        [DataMember]
        public String MemberId { get; set; }
        [DataMember]
        public String MemberName { get; set; }
        [DataMember]
        public String Formula { get; set; }
        [DataMember]
        public int MemberFormulaPosition { get; set; }
    }
}

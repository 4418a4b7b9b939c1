using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// A member of a dimension that marks the planned scenario of a cube.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PlannedScenarioFilterVO
    {
        [DataMember]
        public String DimensionId { get; set; }
        [DataMember]
        public String MemberId { get; set; }
    }
}

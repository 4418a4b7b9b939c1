/*
 * Identifies a consolidation target by integer scenario and time plus a ConsolidationScenarioType;
 * it only carries data.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Consolidation
{
    [Serializable]
    [DataContract()]
    public class ConsolidationScenarioVO
    {
        [DataMember()]
        public int Scenario { get; set; }
        [DataMember()]
        public int Time { get; set; }
        [DataMember()]
        public ConsolidationScenarioType Type { get; set; }

        public ConsolidationScenarioVO()
        {
        }
    }
}

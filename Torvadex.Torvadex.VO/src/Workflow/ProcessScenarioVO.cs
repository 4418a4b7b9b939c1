/*
 * Links a process to an application and a scenario through plain codes; only IsDeleted gets a
 * starting value, false.
 */
using System;

namespace Torvadex.Torvadex.VO.Workflow
{
    [Serializable]
    public class ProcessScenarioVO
    {
        public int Code { get; set; }
        public int ApplicationCode { get; set; }
        public int ScenarioID { get; set; }
        public int ProcessCode { get; set; }
        public bool IsDeleted { get; set; }

        public ProcessScenarioVO()
        {
            IsDeleted = false;
        }
    }
}

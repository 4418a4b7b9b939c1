/*
 * Gathers a whole process: its scenarios, mapped entities, task objects and the relationships
 * between them, with every list created empty by the constructor.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Workflow
{
    [Serializable]
    public class ProcessVO
    {
        public int Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// True until Code changes from the constructor's 0.
        /// </summary>
        public bool IsNew { get { return this.Code == 0; } }
        /// <summary>
        /// Starts false; nothing in this class enforces it.
        /// </summary>
        public bool ReadOnly { get; set; }

        public List<ProcessScenarioVO> ProcessScenario { get; set; }
        public List<ProcessEntityVO> MappedEntities { get; set; }
        public List<ProcessObjectVO> Objects { get; set; }
        public List<ProcessRelationshipVO> Relationships { get; set; }

        public ProcessVO()
        {
            Code = 0;
            ReadOnly = false;
            ProcessScenario = new List<ProcessScenarioVO>();
            MappedEntities = new List<ProcessEntityVO>();
            Objects = new List<ProcessObjectVO>();
            Relationships = new List<ProcessRelationshipVO>();
        }
    }
}

/*
 * Assigns a planner and a list of reviewer logins to an entity within a process, and also records
 * a source entity id. The constructor creates an empty reviewer list, so the list starts non-null.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Workflow
{
    [Serializable]
    public class ProcessObjectPlanningVO
    {
        public int ProcessCode { get; set; }

        public int EntityID { get; set; }

        public int SourceEntityID { get; set; }

        public string PlannerLogin { get; set; }

        public List<String> ReviewersLogin { get; set; }

        public ProcessObjectPlanningVO()
        {
            this.ReviewersLogin = new List<string>();
        }

        public ProcessObjectPlanningVO Clone()
        {
            ProcessObjectPlanningVO objectPlanning = new ProcessObjectPlanningVO();
            objectPlanning.ProcessCode = this.ProcessCode;
            objectPlanning.EntityID = this.EntityID;
            objectPlanning.SourceEntityID = this.SourceEntityID;
            objectPlanning.PlannerLogin = this.PlannerLogin;
            // Copies each login into the clone's own list, so adding or removing reviewers on the
            // copy leaves the original list untouched.
            foreach (string objUser in this.ReviewersLogin)
            {
                objectPlanning.ReviewersLogin.Add(objUser);
            }

            return objectPlanning;
        }
    }
}

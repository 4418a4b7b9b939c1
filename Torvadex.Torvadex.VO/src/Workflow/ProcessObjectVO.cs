/*
 * Holds one task node of a workflow process, with position and size fields, and converts the
 * task's linked objects to and from one delimited string whose format depends on TaskType.
 * GetTaskObjects writes that string, and SetTaskObjects and SetDataBaseJobs read it back into the
 * lists and dictionaries. The constructor creates those collections empty. Clone takes a snapshot
 * into OriginalData, and the Has...Changed methods compare the current collections with that
 * snapshot, so Clone must run before any of them. The two Convert methods map TaskType to and from
 * the single-character codes that TaskVO supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Torvadex.Torvadex.VO.Workflow
{
    [Serializable]
    public class ProcessObjectVO
    {
        public int Code { get; set; }
        public int CodXML { get; set; }
        public int PlannerDuration { get; set; }
        public int ReviewerDuration { get; set; }
        public bool IsMicroStrategyLink { get; set; }
        public bool AutoExecute { get; set; }
        /// <summary>
        /// True while Code still holds the 0 set by the constructor; any nonzero Code makes the
        /// object count as existing.
        /// </summary>
        public bool IsNew { get { return Code == 0; } }
        public bool NeedUpdate { get; set; }

        /// <summary>
        /// The constructor fills this with a fresh GUID string, and Clone copies it unchanged, so
        /// the snapshot in OriginalData carries the same identifier as its source.
        /// </summary>
        public string UniqueID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Hyperlink { get; set; }
        public string FolderName { get; set; }

        public DateTime? PlannerStart { get; set; }
        public DateTime? ReviewerStart { get; set; }
        public ProcessObjectType Type { get; set; }
        public ProcessTaskType TaskType { get; set; }
        /// <summary>
        /// GetTaskObjects writes Formulas and DataLinks as codes joined by '|'; for example [3, 7]
        /// becomes "3|7".
        /// </summary>
        public List<int> Formulas { get; set; }
        public List<int> DataLinks { get; set; }
        public List<TaskRuleVO> Rules { get; set; }
        public List<TaskParameterVO> TaskParameters { get; set; }
        /// <summary>
        /// Each entry is written as key|value, and entries are joined by '$', so a key or value
        /// containing '|' or '$' does not read back the same through SetTaskObjects.
        /// </summary>
        public Dictionary<string, string> DataLoads { get; set; }
        public List<ProcessObjectPlanningVO> Planning { get; set; }

        public ProcessScenarioVO ProcessScenario { get; set; }

        /// <summary>
        /// Maps a job name to its parameter codes. GetTaskObjects emits only the names, and
        /// SetDataBaseJobs fills the codes from a separate parameter string.
        /// </summary>
        public Dictionary<string,List<int>> DataBaseJobs { get; set; }

        // código processo entidade X código da tarefa
        ///<summary> Key: código processo entidade. Value: código da tarefa.</summary>
        public Dictionary<int, int> EntityTasks { get; set; }

        /////// <summary>Dado anterior ao usuário editar as informações da tarefa</summary>
        public ProcessObjectVO OriginalData { get; set; }

        public int Height { get; set; }
        public int Width { get; set; }
        public int X { get; set; }
        public int Y { get; set; }

        /// <summary>
        /// Every collection starts empty rather than null, and the string builders, setters, Clone
        /// and change checks all iterate or add to them without null checks.
        /// </summary>
        public ProcessObjectVO()
        {
            Code = 0;
            UniqueID = Guid.NewGuid().ToString();
            NeedUpdate = false;
            FolderName = String.Empty;
            Formulas = new List<int>();
            DataLinks = new List<int>();
            TaskParameters = new List<TaskParameterVO>();
            Rules = new List<TaskRuleVO>();
            DataLoads = new Dictionary<string, string>();
            Planning = new List<ProcessObjectPlanningVO>();
            EntityTasks = new Dictionary<int, int>();
            DataBaseJobs = new Dictionary<string, List<int>>();
        }

        /// <summary>
        /// Builds the string form of the objects this task points to. Form, Report and DataForm
        /// give CodXML as a number, and Hyperlink gives the link text. The list-based types join
        /// their items with '|' and drop the trailing separator. Any other TaskType, including
        /// None, yields an empty string.
        /// </summary>
        public string GetTaskObjects()
        {
            StringBuilder multiTasksBuilder;
            switch (TaskType)
            {
                case ProcessTaskType.Form:
                case ProcessTaskType.Report:
                case ProcessTaskType.DataForm:
                    return CodXML.ToString();

                case ProcessTaskType.Automatic:

                    // Only the job names are joined here; parameter codes stay out of this string.
                    // Jobs "A" and "B" give "A|B".
                    multiTasksBuilder = new StringBuilder();
                    foreach (var item in DataBaseJobs)
                    {
                        multiTasksBuilder.AppendFormat("{0}|", item.Key);
                    }
                    // The trailing '|' is trimmed only when the text is longer than one character,
                    // so a single empty job name leaves "|" as it is.
                    if (multiTasksBuilder.Length > 1) { multiTasksBuilder.Remove(multiTasksBuilder.Length - 1, 1); }
                    return multiTasksBuilder.ToString();
                case ProcessTaskType.Formula:
                    multiTasksBuilder = new StringBuilder();
                    foreach (int item in Formulas)
                    {
                        multiTasksBuilder.AppendFormat("{0}|", item);
                    }
                    if (multiTasksBuilder.Length > 0) { multiTasksBuilder.Remove(multiTasksBuilder.Length - 1, 1); }
                    return multiTasksBuilder.ToString();

                case ProcessTaskType.Hyperlink:
                    return Hyperlink;

                case ProcessTaskType.DataLink:
                    multiTasksBuilder = new StringBuilder();
                    foreach (int item in DataLinks)
                    {
                        multiTasksBuilder.AppendFormat("{0}|", item);
                    }
                    if (multiTasksBuilder.Length > 0) { multiTasksBuilder.Remove(multiTasksBuilder.Length - 1, 1); }
                    return multiTasksBuilder.ToString();
                case ProcessTaskType.DataLoad:
                    // Entries {a: x, b: y} become "a|x$b|y$", and then "a|x$b|y" once the last '$'
                    // is removed.
                    var tasks = new StringBuilder();
                    foreach (var item in DataLoads)
                    {
                        tasks.Append(String.Format("{0}|{1}$", item.Key, item.Value));
                    }
                    if (tasks.Length > 0) { tasks.Remove(tasks.Length - 1, 1); }
                    return tasks.ToString();
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Reads a string in the format GetTaskObjects writes and adds its contents for the current
        /// TaskType, so TaskType must be set first. A null string leaves everything unchanged.
        /// Lists and dictionaries are appended to, not cleared, so calling this twice repeats
        /// entries, and on dictionaries the repeated keys make Add throw.
        /// </summary>
        public void SetTaskObjects(string taskObjects)
        {
            if (taskObjects == null) { return; }
            string[] multiTasks = null;
            switch (TaskType)
            {
                case ProcessTaskType.Form:
                case ProcessTaskType.Report:
                case ProcessTaskType.DataForm:
                    // Int32.Parse throws on text that is not a whole number, including an empty
                    // string.
                    CodXML = Int32.Parse(taskObjects);
                    break;
                case ProcessTaskType.Automatic:
                    // The whole string becomes one job name with no parameters and is not split on
                    // '|'. SetDataBaseJobs is the path that splits names and attaches parameter
                    // codes. A name already present makes Add throw.
                    DataBaseJobs.Add(taskObjects, new List<int>());
                    break;
                case ProcessTaskType.Formula:
                    // Each '|' piece must parse as an integer. "3|7" adds 3 and 7, while "3||7"
                    // throws on the empty middle piece.
                    multiTasks = taskObjects.Split('|');
                    for (int j = 0; j < multiTasks.Length; j++)
                    {
                        Formulas.Add(Int32.Parse(multiTasks[j]));
                    }
                    break;
                case ProcessTaskType.Hyperlink:
                    Hyperlink = taskObjects;
                    break;
                case ProcessTaskType.DataLink:
                    multiTasks = taskObjects.Split('|');
                    for (int j = 0; j < multiTasks.Length; j++)
                    {
                        DataLinks.Add(Int32.Parse(multiTasks[j]));
                    }
                    break;
                case ProcessTaskType.DataLoad:
                    // "a|x$b|y" splits into "a|x" and "b|y", which are added as key a with value x
                    // and key b with value y.
                    string[] tasks = taskObjects.Split('$');
                    foreach (var item in tasks)
                    {
                        string[] dataLoad = item.Split('|');
                        // A piece without '|', such as an empty one, is skipped, and a piece with
                        // extra '|' keeps only its first two parts. Add throws if the key is
                        // already in DataLoads.
                        if (dataLoad.Length > 1)
                        {
                            DataLoads.Add(dataLoad[0], dataLoad[1]);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Splits job names and parameter lists in step: the jth name gets the jth '|' piece of
        /// parameters, whose codes are separated by ';'. With "J1|J2" and "4;5", J1 gets [4, 5] and
        /// J2 gets an empty list because there is no second piece. Neither argument may be null,
        /// and a repeated name makes Add throw.
        /// </summary>
        public void SetDataBaseJobs(string taskObjects, string parameters)
        {
            string[] taskObjectsArray = taskObjects.Split('|');
            string[] parametersArray = parameters.Split('|');            
            for (int j = 0; j < taskObjectsArray.Length; j++)
            {
                List<int> taskParameters = new List<int>();
                // A missing or empty parameter piece gives the job an empty list instead of
                // reaching Int32.Parse with an empty string.
                if (j < parametersArray.Length && !String.IsNullOrEmpty(parametersArray[j]))
                {
                    foreach (var item in parametersArray[j].Split(';'))
                    {
                        taskParameters.Add(Int32.Parse(item));
                    }
                }
                DataBaseJobs.Add(taskObjectsArray[j], taskParameters);
            }
        }

        /// <summary>
        /// Maps TaskType to the character code that TaskVO supplies for that kind of task. None and
        /// any unlisted value both fall back to the form code.
        /// </summary>
        public char ConvertProcessTypeToWorkflowType()
        {
            switch (TaskType)
            {
                case ProcessTaskType.None:
                case ProcessTaskType.Form:
                    return TaskVO.getTypeForm();
                case ProcessTaskType.Report:
                    return TaskVO.getTypeReport();
                case ProcessTaskType.Automatic:
                    return TaskVO.getTypeSQLServerJob();
                case ProcessTaskType.Formula:
                    return TaskVO.getTypeFormula();
                case ProcessTaskType.Hyperlink:
                    return TaskVO.getTypeLink();
                case ProcessTaskType.DataLink:
                    return TaskVO.GetTypeDataLink();
                case ProcessTaskType.DataLoad:
                    return TaskVO.GetTypeDataLoad();
                case ProcessTaskType.DataForm:
                    return TaskVO.GetTypeDataForm();
                default:
                    return TaskVO.getTypeForm();
            }
        }

        /// <summary>
        /// Reverses ConvertProcessTypeToWorkflowType; the result depends only on the argument, not
        /// on this object's state. An unrecognized character returns Form, so None never comes back
        /// from a round trip.
        /// </summary>
        public ProcessTaskType ConvertWorkflowTypeToProcessType(char taskType)
        {
            if (taskType == TaskVO.getTypeForm())
            {
                return ProcessTaskType.Form;
            }
            else if (taskType == TaskVO.getTypeReport())
            {
                return ProcessTaskType.Report;
            }
            else if (taskType == TaskVO.getTypeSQLServerJob())
            {
                return ProcessTaskType.Automatic;
            }
            else if (taskType == TaskVO.getTypeFormula())
            {
                return ProcessTaskType.Formula;
            }
            else if (taskType == TaskVO.getTypeLink())
            {
                return ProcessTaskType.Hyperlink;
            }
            else if (taskType == TaskVO.GetTypeDataLink())
            {
                return ProcessTaskType.DataLink;
            }
            else if (taskType == TaskVO.GetTypeDataLoad())
            {
                return ProcessTaskType.DataLoad;
            }
            else if (taskType == TaskVO.GetTypeDataForm())
            {
                return ProcessTaskType.DataForm;
            }
            return ProcessTaskType.Form;
        }

        /// <summary>
        /// Builds the snapshot in OriginalData that the Has...Changed methods compare against,
        /// replacing any earlier snapshot. Scalar fields are copied. Formulas, DataLinks and
        /// DataLoads get new collections with the same items, while Rules, TaskParameters and
        /// Planning items are copied through their own Clone methods.
        /// </summary>
        public void Clone()
        {
            OriginalData = new ProcessObjectVO();
            OriginalData.Code = this.Code;
            OriginalData.CodXML = this.CodXML;
            OriginalData.PlannerDuration = this.PlannerDuration;
            OriginalData.ReviewerDuration = this.ReviewerDuration;
            OriginalData.IsMicroStrategyLink = this.IsMicroStrategyLink;
            OriginalData.AutoExecute = this.AutoExecute;
            OriginalData.UniqueID = this.UniqueID;
            OriginalData.Name = this.Name;
            OriginalData.Description = this.Description;
            OriginalData.Hyperlink = this.Hyperlink;
            OriginalData.PlannerStart = this.PlannerStart;
            OriginalData.ReviewerStart = this.ReviewerStart;
            OriginalData.Type = this.Type;
            OriginalData.TaskType = this.TaskType;

            foreach (var item in Formulas)
            {
                OriginalData.Formulas.Add(item);
            }
            foreach (var item in DataLinks)
            {
                OriginalData.DataLinks.Add(item);
            }
            foreach (var item in Rules)
            {
                OriginalData.Rules.Add(item.Clone());
            }
            foreach (var item in TaskParameters)
            {
                OriginalData.TaskParameters.Add(item.Clone());
            }
            foreach (var item in DataLoads)
            {
                OriginalData.DataLoads.Add(item.Key, item.Value);
            }
            foreach (var item in Planning)
            {
                OriginalData.Planning.Add(item.Clone());
            }
            // Each job name is added with the same List<int> instance, so later changes to a job's
            // parameter codes show in both this object and OriginalData.
            foreach (var item in DataBaseJobs)
            {
                OriginalData.DataBaseJobs.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Reports a change when the rule count differs or some current rule's Code is missing from
        /// the snapshot. Rules are matched by Code only, so their other fields are not compared.
        /// Needs OriginalData from Clone.
        /// </summary>
        public bool HasRulesChanged()
        {
            if(Rules.Count != OriginalData.Rules.Count)
            {
                return true;
            }

            foreach(var taskRule in Rules)
            {
                if(OriginalData.Rules.Find(tsk=>tsk.Code == taskRule.Code) == null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pairs each current planning entry with the snapshot entry that has the same EntityID. It
        /// then compares their ReviewersLogin collections by count and membership, so reordering
        /// reviewers is not a change, but replacing one login with another is.
        /// </summary>
        public bool HasPlanningChanged()
        {
            if(Planning.Count != OriginalData.Planning.Count)
            {
                return true;
            }

            foreach(var p in Planning)
            {
                var planning = OriginalData.Planning.Find(prg=> prg.EntityID == p.EntityID);
                if (planning == null)
                {
                    return true;
                }
                
                if(planning.ReviewersLogin.Count != p.ReviewersLogin.Count)
                {
                    return true;
                }

                foreach (var u in p.ReviewersLogin)
                {
                    if (!planning.ReviewersLogin.Contains(u))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Compares count and then membership: [3, 7] against a snapshot of [7, 3] is unchanged,
        /// while [3, 7] against [3, 8] is changed.
        /// </summary>
        public bool HasFormulaChanged()
        {
            if (Formulas.Count != OriginalData.Formulas.Count)
            {
                return true;
            }

            foreach(var f in this.Formulas)
            {
                if (!OriginalData.Formulas.Contains(f))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same count-and-membership comparison as HasFormulaChanged, applied to
        /// DataLinks.
        /// </summary>
        public bool HasDataLinkChanged()
        {
            if (DataLinks.Count != OriginalData.DataLinks.Count)
            {
                return true;
            }

            foreach (var f in this.DataLinks)
            {
                if (!OriginalData.DataLinks.Contains(f))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts must match, and then every current key must exist in the snapshot with an equal
        /// value. Because keys are unique and counts match, passing both checks means the two
        /// dictionaries hold the same pairs.
        /// </summary>
        public bool HasDataLoadChanged()
        {
            if (DataLoads.Count != OriginalData.DataLoads.Count)
            {
                return true;
            }

            foreach (var d in this.DataLoads)
            {
                if (!OriginalData.DataLoads.ContainsKey(d.Key))
                {
                    return true;
                }
                if (!OriginalData.DataLoads[d.Key].Equals(d.Value))
                {
                    return true;
                }
            }
            return false;
        }
    }
}

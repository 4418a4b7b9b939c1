/*
 * Ties a parameter name and code to a task. Clone returns a new instance with all three values
 * copied, and ProcessObjectVO.Clone uses it for its snapshot.
 */
using System;

namespace Torvadex.Torvadex.VO.Workflow
{
    [Serializable]
    /// <summary>
    /// Representa os parâmetros da tarefa de processo
    /// </summary>
    /// <CreationDate>20/02/2014</CreationDate>
    public class TaskParameterVO
    {

        public int TaskCode { get; set; }
        public int CodLoadParameter { get; set; }
        public string ParameterName { get; set; }

        public TaskParameterVO Clone()
        {
            return new TaskParameterVO() { TaskCode = TaskCode, CodLoadParameter = CodLoadParameter, ParameterName = ParameterName };
        }
    }
}

/*
 * A query holding a workflow process code and a Name string, as get/set properties over private
 * fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowProcessCloneDTQ: QueryDTO
    {
        private long _workflowProcessCode;
        public long WorkflowProcessCode
        {
            get { return _workflowProcessCode; }
            set { _workflowProcessCode = value; }
        }

        /// <summary>
        /// Name is null until set, and nothing here validates it.
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}

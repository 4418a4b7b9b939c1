/*
 * Builds a query carrying a workflow process and one instance on top of an existing QueryDTO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Infrastructure.Extension;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceNameGetDTQ : QueryDTO
    {
        public WorkflowProcessVO Process { get; set; }
        public WorkflowInstanceVO WorkflowInstance {get;set;}

        /// <summary>
        /// Create converts the incoming query into this type with the To extension, then attaches
        /// both objects. Neither argument is checked here.
        /// </summary>
        public static WorkflowInstanceNameGetDTQ Create(QueryDTO query, WorkflowProcessVO process, WorkflowInstanceVO instance)
        {
            var myDto = query.To<WorkflowInstanceNameGetDTQ>();
            myDto.Process = process;
            myDto.WorkflowInstance = instance;
            return myDto;
        }
    }
}

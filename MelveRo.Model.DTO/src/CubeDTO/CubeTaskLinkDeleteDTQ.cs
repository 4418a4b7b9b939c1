/*
 * Carries an application code and a task code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeTaskLinkDeleteDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public int TaskCode { get; set; }

        /// <summary>
        /// Lets callers unpack the query with tuple syntax, for example var (app, task) = query, in
        /// the order application then task.
        /// </summary>
        public void Deconstruct(out int applicationCode, out int taskCode)
        {
            applicationCode = ApplicationCode;
            taskCode = TaskCode;
        }
    }
}

/*
 * A query carrying a list of group codes for looking up unread instance notes.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceUnreadNoteDTQ : QueryDTO
    {
        private List<long> _groupCodes;
        public List<long> GroupCodes
        {
            get { return _groupCodes; }
            set { _groupCodes = value; }
        }

        /// <summary>
        /// The constructor starts GroupCodes as an empty list, so callers can add codes at once.
        /// The setter can still replace it with null.
        /// </summary>
        public WorkflowInstanceUnreadNoteDTQ()
        {
           _groupCodes = new List<long>();
        }
    }
}

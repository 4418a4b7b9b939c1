/*
 * A query for instance notes keyed by InstanceCode. It also has a nullable Code that a caller can
 * leave unset, which is null rather than 0.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Use this DTO to get list of instance notes
    /// </summary>
    public class WorkflowInstanceNoteDTQ : QueryDTO
    {
        private long? _code;
        public long? Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private long _instanceCode;
        public long InstanceCode
        {
            get { return _instanceCode; }
            set { _instanceCode = value; }
        }

        /// <summary>
        /// Through its field initializer, ShowAllInstances starts true, while the other members
        /// start null or 0.
        /// </summary>
        private bool _showAllInstances = true;
        public bool ShowAllInstances
        {
            get { return _showAllInstances; }
            set { _showAllInstances = value; }
        }
    }
}

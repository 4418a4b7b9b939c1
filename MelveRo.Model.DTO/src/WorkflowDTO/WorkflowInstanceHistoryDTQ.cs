/*
 * A QueryDTO subclass holding an instance code and three boolean flags that choose which history
 * entries a lookup should include.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceHistoryDTQ : QueryDTO
    {
        private long _instanceCode;
        public long InstanceCode
        {
            get { return _instanceCode; }
            set { _instanceCode = value; }
        }

        private bool _showAllInstances;
        public bool ShowAllInstances
        {
            get { return _showAllInstances; }
            set { _showAllInstances = value; }
        }

        private bool _showAutomatic;
        public bool ShowAutomatic
        {
            get { return _showAutomatic; }
            set { _showAutomatic = value; }
        }

        private bool _showSystem;
        public bool ShowSystem
        {
            get { return _showSystem; }
            set { _showSystem = value; }
        }

        /// <summary>
        /// The constructor sets explicit defaults: InstanceCode 0, ShowAllInstances true, and
        /// ShowAutomatic and ShowSystem false. A query used without further setup therefore has
        /// only ShowAllInstances on.
        /// </summary>
        public WorkflowInstanceHistoryDTQ()
        {
            _instanceCode = 0;
            _showAllInstances = true;
            _showAutomatic = false;
            _showSystem = false;
        }
    }
}

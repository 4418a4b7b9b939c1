/*
 * Query built around a current owner code, with three switches that shape the result list.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionCurrentOwnerDTQ : QueryDTO
    {
        private Int64 _currentOwner;
        public Int64 CurrentOwner
        {
            get { return _currentOwner; }
            set { _currentOwner = value; }
        }

        /// <summary>
        /// Defaults to true, so the current owner is included in the results unless this is turned
        /// off.
        /// </summary>
        private Boolean _addCurrentOwnerInResultList = true;
        public Boolean AddCurrentOwnerInResultList
        {
            get { return _addCurrentOwnerInResultList; }
            set { _addCurrentOwnerInResultList = value; }
        }

        /// <summary>
        /// ShowEmail and ShowFullName both default to false, so those details are left out unless a
        /// caller asks for them.
        /// </summary>
        private Boolean _showEmail = false;
        public Boolean ShowEmail
        {
            get { return _showEmail; }
            set { _showEmail = value; }
        }

        private Boolean _showFullName = false;
        public Boolean ShowFullName
        {
            get { return _showFullName; }
            set { _showFullName = value; }
        }
    }
}

/*
 * Query for copying one object: the object code is a plain long, while the parent code is nullable
 * and stays null unless set.
 */
using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectCopyDTQ : QueryDTO
    {
        private long _objectCode;
        private Nullable<long> _parentCode;

        public long ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }

        public Nullable<long> ParentCode
        {
            get { return _parentCode; }
            set { _parentCode = value; }
        }
    }
}

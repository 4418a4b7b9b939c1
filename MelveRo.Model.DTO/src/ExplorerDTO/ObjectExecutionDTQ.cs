/*
 * Query carrying an object code and a user code, both nullable, so a caller can set either one,
 * both or neither.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectExecutionDTQ: QueryDTO
    {
        private Nullable<long> _objectCode;
        private Nullable<long> _userCode;

        public Nullable<long> ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }

        public Nullable<long> UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }
    }
}

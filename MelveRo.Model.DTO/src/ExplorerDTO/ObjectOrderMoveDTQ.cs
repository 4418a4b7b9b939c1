/*
 * Query carrying a single 64-bit object code, which is zero until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectOrderMoveDTQ : QueryDTO
    {
        private Int64 _objectCode;
        public Int64 ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }
    }
}

/*
 * Move request giving the object code and a parent code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectMoveDTQ : QueryDTO
    {
        private Int64 _objectCode;
        public Int64 ObjectCode
        {
            get { return this._objectCode; }
            set { this._objectCode = value; }
        }

        /// <summary>
        /// Nullable, so a move can carry no parent code at all, whereas ObjectCode is never null.
        /// </summary>
        private Int64? _parentCode;
        public Int64? ParentCode
        {
            get { return this._parentCode; }
            set { this._parentCode = value; }
        }
    }
}

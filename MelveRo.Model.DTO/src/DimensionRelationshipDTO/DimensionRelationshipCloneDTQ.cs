/*
 * Query carrying the code of an existing dimension relationship and a name, each a plain property
 * backed by a private field with no checks.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipCloneDTQ : QueryDTO
    {
        private Int64 _dimensionRelationshipCode;
        /// <summary>
        /// The code is non-nullable, so an unset value reads as zero rather than null.
        /// </summary>
        public Int64 DimensionRelationshipCode
        {
            get { return _dimensionRelationshipCode; }
            set { _dimensionRelationshipCode = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}

/*
 * Query naming one dimension relationship by its 64-bit code, which the backing field leaves at
 * zero until it is set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipDeleteDTQ : QueryDTO
    {
        private Int64 _dimensionRelationshipCode;
        public Int64 DimensionRelationshipCode
        {
            get { return _dimensionRelationshipCode; }
            set { _dimensionRelationshipCode = value; }
        }
    }
}

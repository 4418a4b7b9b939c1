/*
 * Update query that carries a relationship code, name and description as separate fields alongside
 * a full DimensionRelationshipDTO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipUpdateDTQ:QueryDTO
    {
        private Int64 _dimensionRelationshipCode;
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

        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Starts as a new DTO, and its own Name and Description are independent of the top-level
        /// Name and Description properties; nothing in this class keeps them in sync.
        /// </summary>
        public DimensionRelationshipDTO DimensionRelationship { get; set; } = new DimensionRelationshipDTO();
    }
}

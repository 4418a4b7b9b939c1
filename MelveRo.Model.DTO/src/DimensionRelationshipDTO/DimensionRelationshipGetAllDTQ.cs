/*
 * Query selecting dimension relationships by application code and an optional list of codes.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipGetAllDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }

        public List<int> Codes { get; set; }

        /// <summary>
        /// Defaults to true, so members are requested unless a caller turns this off.
        /// </summary>
        public bool LoadMembers { get; set; } = true;
    }
}

/*
 * Describes one dimension relationship: its code, naming, application, relationship type, source
 * table and column codes, cache settings, and the member pairs linking dimension A to dimension B.
 */
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public  class DimensionRelationshipDTO
    {
        /// <summary>
        /// Nullable, so a relationship that has no code can still be represented.
        /// </summary>
        public long? Code { get; set; }

        public string Name { get; set; }

        public string DescriptionDimensionA { get; set; }

        public string DescriptionDimensionB { get; set; }

        public int ApplicationCode { get; set; }

        public DimensionRelationshipType Type { get; set; }

        public int? DataTableCode { get; set; }

        public int? DataColumnACode { get; set; }

        public int? DataColumnBCode { get; set; }

        public string Description { get; set; }

        public bool Cache { get; set; }

        public string CacheDependencyDataTables { get; set; }

        public bool Reload { get; set; }

        public long? ExplorerObjectCode { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add members without a null check, though the
        /// setter still accepts null.
        /// </summary>
        public List<DimensionRelationshipMemberDTO> DimensionRelationshipMembers { get; set; } = new List<DimensionRelationshipMemberDTO>();
    }
}

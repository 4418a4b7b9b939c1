/*
 * Query for a preview, naming a data table, an application and the column codes to include.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipPreviewDTQ : QueryDTO
    {
        public long DataTableCode { get; set; }

        public long ApplicationCode { get; set; }

        /// <summary>
        /// This property has no initializer, so it is null until set.
        /// </summary>
        public int[] ColumnCodes { get; set; }
    }
}

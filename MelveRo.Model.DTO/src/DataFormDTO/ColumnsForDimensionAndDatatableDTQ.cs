/*
 * Query carrying application, data table and dimension codes for a column lookup. It inherits
 * everything else from QueryDTO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class ColumnsForDimensionAndDatatableDTQ : QueryDTO
    {
        public long ApplicationCode { get; set; }
        public long DataTableCode { get; set; }
        public string DimensionCode { get; set; }
    }
}

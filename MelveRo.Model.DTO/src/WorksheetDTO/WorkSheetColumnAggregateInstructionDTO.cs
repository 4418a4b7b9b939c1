/*
 * Holds decimal sum, average and count figures for one worksheet column.
 */
namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorkSheetColumnAggregateInstructionDTO
    {
        public decimal Sum { get; set; }
        public decimal Average { get; set; }
        public decimal Count { get; set; }
    }
}

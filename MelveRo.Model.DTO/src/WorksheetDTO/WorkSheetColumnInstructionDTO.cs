/*
 * Describes one worksheet column for WorkSheetInstructionsDTO. It carries a label and value, an
 * optional source list, and layout and input settings kept as strings. It also has a nested
 * aggregate block and a calculations string.
 */
namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorkSheetColumnInstructionDTO
    {
        public string Label { get; set; }
        public string Value { get; set; }
        public WorksheetTabSourceListVO List { get; set; }
        public string Size { get; set; }
        public string Type { get; set; }
        public string Decimal { get; set; }
        public string ReadOnly { get; set; }
        public string Required { get; set; }
        public string Aligment { get; set; }
        public string MaxToOpenDrop { get; set; }
        public string ApplyMasks { get; set; }
        public string MapAsProperty { get; set; }
        /// <summary>
        /// Unlike the string-typed settings around it, this is a nested object with decimal Sum,
        /// Average and Count.
        /// </summary>
        public WorkSheetColumnAggregateInstructionDTO Aggregate { get; set; }
        public string Calculations { get; set; }
        public string ColumnModeToCellBreakDown { get; set; }
    }
}

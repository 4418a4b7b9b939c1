/*
 * One column header, made of a display label, a string code and a column index.
 */
namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipHeaderDTO
    {
        public string Label { get; set; }

        public string Code { get; set; }

        public int Index { get; set; }
    }
}

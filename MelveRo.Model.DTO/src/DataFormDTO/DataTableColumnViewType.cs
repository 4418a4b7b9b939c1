/*
 * Select is 0, and Min, Max, Sum, Average and Count follow as 1 to 5.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [ExcludeFromCodeCoverage]
    public enum DataTableColumnViewType
    {
        Select,
        Min,
        Max,
        Sum,
        Average,
        Count
    }
}

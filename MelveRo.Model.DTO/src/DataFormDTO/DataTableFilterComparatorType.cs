/*
 * Twelve comparators take values 0 to 11 by position. NotEqual is 5, not next to Equal, so
 * reordering changes any stored values.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public enum DataTableFilterComparatorType
    {
        Equal,
        Contains,
        NotContains,
        StartWith,
        NotStartWith,
        NotEqual,
        Blank,
        NotBlank,
        LessThan,
        LessThanOrEqual,
        GreaterThan,
        GreaterThanOrEqual
    }
}

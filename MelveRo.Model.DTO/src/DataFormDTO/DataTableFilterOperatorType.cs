/*
 * And is 0 and the default; Or is 1.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public enum DataTableFilterOperatorType
    {
        And,
        Or
    }
}

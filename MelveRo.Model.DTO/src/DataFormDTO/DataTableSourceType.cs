/*
 * Create is 0 and the default, and Table, Query and Dimension follow as 1 to 3.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public enum DataTableSourceType
    {
        Create,
        Table,
        Query,
        Dimension
    }
}

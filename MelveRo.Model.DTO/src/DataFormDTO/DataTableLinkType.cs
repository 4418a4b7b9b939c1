/*
 * Three link targets take values 0 to 2, with DataTable first and default.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public enum DataTableLinkType
    {
        DataTable,
        Dimension,
        Users
    }
}

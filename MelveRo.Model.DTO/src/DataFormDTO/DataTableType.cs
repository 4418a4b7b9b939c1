/*
 * Folder is 0 and the default; DataTable is 1.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public enum DataTableType
    {
        Folder,
        DataTable
    }
}

/*
 * The values are negative, -1 to -3, so no member equals 0, the default.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public enum FolderType
    {
        Objects = -1,
        Favorites = -2,
        Recents = -3,
    }
}

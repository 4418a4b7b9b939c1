/*
 * Unknown is 0 and the default; Normal is 1 and QuickAccess is 2.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public enum ObjectFolderType
    {
        Unknown = 0,
        Normal = 1,
        QuickAccess = 2
    }
}

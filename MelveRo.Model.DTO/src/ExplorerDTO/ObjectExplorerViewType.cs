/*
 * Explicit values run from 0 to 3, with Default as 0.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public enum ObjectExplorerViewType
    {
        Default = 0,
        Panel = 1,
        TDI = 2,
        Dynamic = 3
    }
}

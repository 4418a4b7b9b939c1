/*
 * Unknown is 0 and the default; Ascending is 1 and Descending is 2.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public enum ObjectFilterOrderType
    {
        Unknown = 0,
        Ascending = 1,
        Descending = 2
    }
}

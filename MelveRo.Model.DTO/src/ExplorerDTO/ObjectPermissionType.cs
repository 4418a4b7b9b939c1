/*
 * Each deny value is its grant plus 100, so Read 1 pairs with DenyRead 101, and Unknown is 0.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public enum ObjectPermissionType
    {
        Unknown = 0,
        Read = 1,
        Write = 2,
        Execute = 3,
        DenyRead = 101,
        DenyWrite = 102,
        DenyExecute = 103
    }
}

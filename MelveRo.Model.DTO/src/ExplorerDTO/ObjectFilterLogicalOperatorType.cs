/*
 * Unknown is 0 and the default; AND is 1 and OR is 2.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public enum ObjectFilterLogicalOperatorType
    {
        Unknown = 0,
        AND = 1,
        OR = 2
    }
}

/*
 * Comparison kinds take explicit values 1 to 10, with Unknown at 0 as the default. Between is 8,
 * IsNull 9 and IsNotNull 10.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public enum ObjectFilterType
    {
        Unknown = 0,
        Equal = 1,
        NotEqual = 2,
        BeginsWith = 3,
        EndsWith = 4,
        Contain = 5,
        NotContain = 6,
        Custom = 7,
        Between = 8,
        IsNull = 9,
        IsNotNull = 10
    }
}

/*
 * Undefined is 0, which leaves Left, Center and Right as 1 to 3.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [ExcludeFromCodeCoverage]
    public enum FormTableNodeAlignment
    {
        Undefined,
        Left,
        Center,
        Right
    }
}

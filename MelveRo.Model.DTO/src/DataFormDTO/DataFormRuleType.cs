/*
 * Restrictive is 0 and the default; Informative is 1.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [ExcludeFromCodeCoverage]
    public enum DataFormRuleType
    {
        Restrictive,
        Informative
    }
}

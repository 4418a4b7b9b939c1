/*
 * None is 0, so an unset filter type means None.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [ExcludeFromCodeCoverage]
    public enum FormFilterType
    {
        None,
        WebDropDownTree,
        WebDataSelector
    }
}

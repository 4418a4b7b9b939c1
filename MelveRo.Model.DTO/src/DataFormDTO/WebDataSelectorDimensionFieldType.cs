/*
 * None is 0 and the default, and UniqueID through Hierarchy take 1 to 5.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [ExcludeFromCodeCoverage]
    public enum WebDataSelectorDimensionFieldType
    {
        None,
        UniqueID,
        Id,
        Name,
        Attribute,
        Hierarchy
    }
}

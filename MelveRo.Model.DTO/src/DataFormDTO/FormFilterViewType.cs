/*
 * Hierarchy is 0 and the default, HierarchyNivel is 1, and WithoutHierarchy is 2.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [ExcludeFromCodeCoverage]
    public enum FormFilterViewType
    {
        Hierarchy,
        HierarchyNivel,
        WithoutHierarchy
    }
}

/*
 * Four column kinds, Code through Hierarchy, take values 0 to 3.
 */
using System;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public enum DataTableColumnType
    {
        Code,
        Description,
        Attribute,
        Hierarchy
    }
}

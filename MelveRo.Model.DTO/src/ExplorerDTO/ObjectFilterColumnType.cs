/*
 * Explicit codes run from 0 to 12, with Unknown as 0 and so the default. Because the numbering is
 * explicit, values stay fixed even if members are reordered.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public enum ObjectFilterColumnType
    {
        Unknown = 0,
        Name = 1,
        DateModified = 2,
        Type = 3,
        Code = 4,
        Order = 5,
        OrderGroup = 6,
        AuthorCode = 7,
        Author = 8,
        Description = 9,
        DateExecution = 10,
        Tag = 11,
        Reference = 12

    }
}

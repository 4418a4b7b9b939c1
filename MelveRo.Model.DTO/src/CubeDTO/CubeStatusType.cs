/*
 * Values start at 1, so the default 0 matches no named member; History carries the Reserved
 * attribute.
 */
using System.Diagnostics.CodeAnalysis;
using MelveRo.Infrastructure.Extension.Attributes;

namespace MelveRo.Model.DTO.CubeDTO
{
    public enum CubeStatusType
    {
        [Reserved]
        History = 1,
        Valid = 2,
        Synchronized = 3
    }
}

/*
 * Lists application kinds, with Planning as 0 and so the default, and Unknown last at 2.
 */
using System.Diagnostics.CodeAnalysis;
using MelveRo.Model.DTO.UserDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    [ExcludeFromCodeCoverage]
    public enum ApplicationType
    {
        Planning,
        Consolidation,

        Unknown
    }
}

/*
 * The implicit values are Workflow 0, BPM 1 and Unknown 2, so an unset field reads Workflow.
 */
using System.Diagnostics.CodeAnalysis;
using MelveRo.Model.DTO.UserDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    [ExcludeFromCodeCoverage]
    public enum ApplicationWorkflowType
    {
        Workflow,
        BPM,

        Unknown
    }
}

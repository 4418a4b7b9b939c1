/*
 * All is 0 and the default; Actual is 1 and Planned is 2.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    public enum DataLinkScenarioType
    {
        All,
        Actual,
        Planned
    }
}

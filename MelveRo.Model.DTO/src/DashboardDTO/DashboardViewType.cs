/*
 * Unknown is 0, so an unset value reads Unknown; Design is 1 and View is 2.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DashboardDTO
{
    public enum DashboardViewType
    {
        Unknown,
        Design,
        View
    }
}

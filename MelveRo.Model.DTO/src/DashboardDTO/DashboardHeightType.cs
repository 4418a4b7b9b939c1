/*
 * Two height modes: Pixel is 0 and the default, and Auto is 1.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DashboardDTO
{
    public enum DashboardHeightType
    {
        Pixel,
        Auto
    }
}

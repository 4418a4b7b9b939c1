/*
 * Replace is 0 and the default; JavaScript is 1.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.FormulaDTO
{
    public enum FormulaSmartItemType
    {
        Replace,
        JavaScript
    }
}

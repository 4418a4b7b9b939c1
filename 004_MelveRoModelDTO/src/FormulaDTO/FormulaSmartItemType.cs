using System.Diagnostics.CodeAnalysis;
using MelveRo.Model.DTO.UserDTO;

namespace MelveRo.Model.DTO.FormulaDTO
{
    [ExcludeFromCodeCoverage]
    public enum FormulaSmartItemType
    {
        /// <summary>
        /// Replace is 0, so an unset item type reads as Replace.
        /// </summary>
        Replace,
        JavaScript
    }
}

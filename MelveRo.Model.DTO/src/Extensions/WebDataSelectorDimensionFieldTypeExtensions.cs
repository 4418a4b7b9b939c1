/*
 * Maps a property name to a dimension field kind by comparing it with a dimension identifier.
 */
using System;
using MelveRo.Model.DTO.DataFormDTO;
using Torvadex.Torvadex.VO;

namespace MelveRo.Model.DTO.Extensions
{
    public static class WebDataSelectorDimensionFieldTypeExtensions
    {
        public static WebDataSelectorDimensionFieldType FromDimensionId(string dimensionID, string property)
        {
            // With dimensionID "Region", "sk_Region" gives Id, "Region" gives Name and anything
            // else gives Attribute; matching is ordinal and case-sensitive.
            if (property == $"sk_{dimensionID}")
                return WebDataSelectorDimensionFieldType.Id;
            else if (property == dimensionID)
                return WebDataSelectorDimensionFieldType.Name;
            else
                return WebDataSelectorDimensionFieldType.Attribute;
        }
    }
}

/*
 * Returns an enum value's DisplayAttribute Name, or its ToString() text when there is none.
 */
using System.ComponentModel.DataAnnotations;

namespace MelveRo.Infrastructure.Extension
{
    public static class EnumExtension
    {
        public static string? DisplayName(this Enum value)
        {
            var name = value.ToString();
            // Combined or undefined values match no field, so the plain name is returned.
            var displayAttribute = value.GetType().GetField(name)?
                .GetCustomAttributes(typeof(DisplayAttribute), false)?
                .OfType<DisplayAttribute>()
                .FirstOrDefault();

            return displayAttribute?.Name ?? name;
        }
    }
}

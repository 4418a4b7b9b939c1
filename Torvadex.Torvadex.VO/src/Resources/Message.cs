using System;
using System.Globalization;
using System.Resources;

namespace Torvadex.Torvadex.Resources
{
    /// <summary>
    /// Texts, words and application data names of the user interface, read from Message.resx in
    /// the culture asked for (the current UI culture when none is given).
    /// </summary>
    public static class Message
    {
        private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Message));

        public static String getText(String key)
        {
            return resourceManager.GetString(key);
        }

        public static String getWord(String key)
        {
            return resourceManager.GetString(key);
        }

        public static String getWord(String culture, String key)
        {
            return resourceManager.GetString(key, GetCulture(culture));
        }

        public static String getApplicationData(String culture, String key)
        {
            return resourceManager.GetString(key, GetCulture(culture));
        }

        private static CultureInfo GetCulture(String culture)
        {
            return String.IsNullOrEmpty(culture) ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(culture);
        }
    }
}

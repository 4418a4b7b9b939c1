using System.Text;
using System.Xml;

namespace Torvadex.Framework.Util
{
    /// <summary>
    /// Shared settings of the XML serialization of value objects.
    /// </summary>
    public static class Serialization
    {
        /// <summary>
        /// UTF-8 without a byte order mark, so callers can decode the written bytes as UTF-8.
        /// </summary>
        public static XmlWriterSettings GetDefaultXmlWriteSettings()
        {
            return new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
        }
    }
}

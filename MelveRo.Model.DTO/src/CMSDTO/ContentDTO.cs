/*
 * Carries one content record: a numeric code, a name, text content, its content type and a
 * last-modified timestamp, each held in a private field behind a plain get/set property with no
 * checks.
 */
using System;
namespace MelveRo.Model.DTO.CMSDTO
{
    public class ContentDTO
    {
        private long _code;
        private string _name;
        private string _content;
        private string _contentType;
        private DateTime _lastModified;

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public string ContentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        /// <summary>
        /// LastModified is a DateTime value type, so an unset instance holds DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime LastModified
        {
            get { return _lastModified; }
            set { _lastModified = value; }
        }
    }
}

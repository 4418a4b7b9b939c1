/*
 * Carries filters for reading cube history: XML code, application code, XML name, Start and
 * Length, plus the IncludeTxtXml flag.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeHistoryDTQ : QueryDTO
    {
        /// <summary>
        /// The five filter fields are nullable or references and start null, so a new instance sets
        /// none of them.
        /// </summary>
        private long? _xmlCode;
        private long? _applicationCode;
        private string _xmlName;
        private long? _start;
        private long? _length;
        private bool _includeTxtXml;

        public long? XmlCode
        {
            get
            {
                return _xmlCode;
            }
            set
            {
                _xmlCode = value;
            }
        }
        public long? ApplicationCode
        {
            get
            {
                return _applicationCode;
            }
            set
            {
                _applicationCode = value;
            }
        }
        public string XmlName
        {
            get
            {
                return _xmlName;
            }
            set
            {
                _xmlName = value;
            }
        }
        /// <summary>
        /// Start and Length are nullable longs with no range checks here; any value, including a
        /// negative one, is stored as given.
        /// </summary>
        public long? Start
        {
            get
            {
                return _start;
            }
            set
            {
                _start = value;
            }
        }
        public long? Length
        {
            get
            {
                return _length;
            }
            set
            {
                _length = value;
            }
        }
        /// <summary>
        /// Unlike the other fields, this is a plain bool and starts false.
        /// </summary>
        public bool IncludeTxtXml
        {
            get
            {
                return _includeTxtXml;
            }
            set
            {
                _includeTxtXml = value;
            }
        }
    }
}

/*
 * Carries the XML code, application code and XML name used to delete cube history.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeHistoryDeleteDTQ : QueryDTO
    {
        /// <summary>
        /// All three fields start null, and the setters store values exactly as given, so a caller
        /// can leave any of them unset.
        /// </summary>
        private long? _xmlCode;
        private long? _applicationCode;
        private string _xmlName;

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
    }
}

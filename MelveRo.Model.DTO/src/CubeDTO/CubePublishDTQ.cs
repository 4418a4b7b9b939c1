/*
 * Carries the application code and publish options for publishing a cube.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubePublishDTQ : QueryDTO
    {
        private long _applicationCode;
        private CubePublishOptions _options;

        public long ApplicationCode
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
        public CubePublishOptions Options
        {
            get
            {
                return _options;
            }
            set
            {
                _options = value;
            }
        }

        /// <summary>
        /// Converts the query with To, then sets the application code and options. Options defaults
        /// to CubePublishOptions.None when the caller omits it. An instance built without Create
        /// holds the enum's default value instead.
        /// </summary>
        public static CubePublishDTQ Create(QueryDTO query, long applicationCode, CubePublishOptions options = CubePublishOptions.None)
        {
            var data = query.To<CubePublishDTQ>();
            data.ApplicationCode = applicationCode;
            data.Options = options;
            return data;
        }
    }
}

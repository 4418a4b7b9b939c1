/*
 * Query for fetching an application, optionally by code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationGetDTQ : QueryDTO
    {
        public long? ApplicationCode { get; set; }

        /// <summary>
        /// Converts the given query with To, then sets ApplicationCode from the argument, so
        /// omitting the argument leaves the code null.
        /// </summary>
        public static ApplicationGetDTQ Create(QueryDTO query, long? applicationCode = null)
        {
            var dto = query.To<ApplicationGetDTQ>();
            dto.ApplicationCode = applicationCode;
            return dto;
        }
    }
}

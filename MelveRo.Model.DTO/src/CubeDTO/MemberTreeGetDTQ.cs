/*
 * Holds the parameters for fetching a member tree: an application code and guid, a dimension id,
 * and a free-text filter type.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MemberTreeGetDTQ : QueryDTO
    {
        public long ApplicationCode
        {
            get;
            set;
        }

        public string ApplicationGuid
        {
            get;
            set;
        }

        public string DimensionId
        {
            get;
            set;
        }

        /// <summary>
        /// FilterType is a plain string. Nothing here restricts its values.
        /// </summary>
        public string FilterType
        {
            get;
            set;
        }
    }
}

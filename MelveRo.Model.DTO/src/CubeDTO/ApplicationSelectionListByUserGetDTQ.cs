/*
 * Query for a user's selectable applications.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationSelectionListByUserGetDTQ : QueryDTO
    {
        private long? _userCode;

        /// <summary>
        /// Falls back to Identity.UserCode until a value is set. The setter takes a plain long, so
        /// once assigned the field never returns to null.
        /// </summary>
        public long UserCode
        {
            get
            {
                return _userCode ?? Identity.UserCode;
            }

            set
            {
                _userCode = value;
            }
        }
    }
}

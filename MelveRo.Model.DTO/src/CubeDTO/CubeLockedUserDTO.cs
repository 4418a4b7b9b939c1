/*
 * Pairs a LockedUser string with an application code. Both are private backing fields behind plain
 * properties, starting null and zero.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeLockedUserDTO
    {
        private string _lockedUser;
        private long _applicationCode;

        public string LockedUser
        {
            get
            {
                return _lockedUser;
            }
            set
            {
                _lockedUser = value;
            }
        }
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
    }
}

/*
 * Holds one application's cube status: its code, an optional user code and whether the cube can be
 * unlocked.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeStatus
    {
        private long _applicationCode;
        /// <summary>
        /// Nullable, so null is a separate state from every user code, including zero.
        /// </summary>
        private long? _userCode;
        /// <summary>
        /// Starts false until it is set.
        /// </summary>
        private bool _canUnlockCube;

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
        public long? UserCode
        {
            get
            {
                return _userCode;
            }
            set
            {
                _userCode = value;
            }
        }
        public bool CanUnlockCube
        {
            get
            {
                return _canUnlockCube;
            }
            set
            {
                _canUnlockCube = value;
            }
        }
    }
}

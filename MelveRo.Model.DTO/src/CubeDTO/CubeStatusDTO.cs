/*
 * Wraps a list of CubeStatus entries; the list starts null rather than empty.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeStatusDTO
    {
        private List<CubeStatus> _cubeStatus;

        public List<CubeStatus> CubeStatus
        {
            get
            {
                return _cubeStatus;
            }
            set
            {
                _cubeStatus = value;
            }
        }
    }
}

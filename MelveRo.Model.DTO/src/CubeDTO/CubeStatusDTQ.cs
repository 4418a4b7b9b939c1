/*
 * ApplicationCode holds a list of codes, not a single one, and it starts null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeStatusDTQ : QueryDTO
    {
        private List<long> _applicationCode;

        public List<long> ApplicationCode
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

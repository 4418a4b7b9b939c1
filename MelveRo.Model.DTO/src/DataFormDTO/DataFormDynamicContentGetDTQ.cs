using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    /// <summary>
    /// Query for the dynamic content of several forms at once.
    /// </summary>
    public class DataFormDynamicContentGetDTQ : QueryDTO
    {
        public List<long> DataFormCodes { get; set; }
    }
}

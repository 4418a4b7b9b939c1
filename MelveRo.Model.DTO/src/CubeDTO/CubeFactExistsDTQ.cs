/*
 * Carries an application code and a context of keys mapped to single integers.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeFactExistsDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public Dictionary<string, int> Context { get; set; }
    }
}

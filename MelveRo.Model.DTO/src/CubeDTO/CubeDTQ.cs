/*
 * Carries a cube GUID as a string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeDTQ : QueryDTO
    {
        public string Guid { get; set; }
    }
}

/*
 * Carries one fact value with its application, a context of keys mapped to integers, an Append
 * flag and a date and time.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeFactSaveDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public Dictionary<string, int> Context { get; set; }
        public decimal Value { get; set; }
        public bool Append { get; set; }
        public DateTime DateTime { get; set; }
    }
}

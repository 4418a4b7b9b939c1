/*
 * Query object with an application code, a date, a source system name, and PlainData and Hash
 * strings.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class UserIntegratedLoginSaveDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public DateTime Date { get; set; }
        public string SourceSystem { get; set; }
        public string PlainData { get; set; }
        public string Hash { get; set; }
    }
}

/*
 * Query object with a data form and its page values keyed by string, which start as an empty
 * dictionary.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableListsDTQ : QueryDTO
    {
        public DataFormDTO DataForm { get; set; }
        public Dictionary<string, string> PagesValues { get; set; } = [];
    }
}

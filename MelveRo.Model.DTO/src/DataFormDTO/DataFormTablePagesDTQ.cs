/*
 * Query object with a data form, page values, read-only page values, an optional instance code and
 * filters. The three collections start empty through collection expressions.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTablePagesDTQ : QueryDTO
    {
        public DataFormDTO DataForm { get; set; }
        public Dictionary<string, string> PagesValues { get; set; } = [];
        public List<DataFormTablePageDTO> PagesValuesReadOnly { get; set; } = [];
        public long? InstanceCode { get; set; }
        public List<DataFormFilterDTO> Filters { get; set; } = [];
    }
}

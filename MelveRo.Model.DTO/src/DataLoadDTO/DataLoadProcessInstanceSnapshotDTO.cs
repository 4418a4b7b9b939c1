/*
 * Snapshot of a process instance: its optional code, the Errors table in serializable form, and
 * the missing mappings for each data form.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataLoadDTO.SerializerHelper;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadProcessInstanceSnapshotDTO
    {
        public long? InstanceCode { get; set; }
        public DataLoadTableVOSerializable Errors { get; set; }
        public List<DataLoadMissingMappingDTO> MappingErrors { get; set; }
    }
}

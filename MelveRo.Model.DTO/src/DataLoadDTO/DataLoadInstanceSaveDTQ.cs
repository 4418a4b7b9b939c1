/*
 * Query pairing a template code with an instance snapshot to save. It carries the same snapshot
 * type as DataLoadInstanceDTO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataLoadDTO.SerializerHelper;
using System.Text.Json.Serialization;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadInstanceSaveDTQ : QueryDTO
    {
        public long TemplateCode { get; set; }

        public DataLoadProcessInstanceSnapshotDTO InstanceSnapshot { get; set; }
    }
}

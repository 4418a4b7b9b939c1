/*
 * Links a file code and a template code to the snapshot of a data load process instance.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataLoadDTO.SerializerHelper;
using System.Text.Json.Serialization;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadInstanceDTO
    {
        public long FileCode { get; set; }

        public DataLoadProcessInstanceSnapshotDTO InstanceSnapshot { get; set; }

        public long TemplateCode { get; set; }
    }
}

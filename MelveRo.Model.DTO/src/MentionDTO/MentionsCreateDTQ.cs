/*
 * Carries a mention request: the target object's code and name, the node-tree message, and its
 * context object.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.MentionDTO
{
    public class MentionsCreateDTQ : QueryDTO
    {
        public long ObjectCode { get; set; }
        public string ObjectName { get; set; }
        public MentionableMessage Message { get; set; }
        public MentionContextDTO MentionProperties { get; set; }
    }
}

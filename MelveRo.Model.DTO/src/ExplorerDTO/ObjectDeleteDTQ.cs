/*
 * Identifies one explorer object to delete by its code, with a MetadataOnly flag that is false
 * until set, like any bool.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectDeleteDTQ : QueryDTO
    {
        private long _objectCode;
        private bool _metadataOnly;

        public long ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }

        public bool MetadataOnly
        {
            get { return _metadataOnly; }
            set { _metadataOnly = value; }
        }
    }
}

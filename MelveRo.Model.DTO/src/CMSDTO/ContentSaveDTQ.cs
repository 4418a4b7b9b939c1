/*
 * Query object pairing a ContentDTO with a FindByName flag; both are plain stored values, and the
 * flag is false unless set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    public class ContentSaveDTQ : QueryDTO
    {
        private ContentDTO _content;
        private bool _findByName;

        public ContentDTO Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public bool FindByName
        {
            get { return _findByName; }
            set { _findByName = value; }
        }
    }
}

/*
 * Wraps a single ContentDTO in a Content property, which is null until set.
 */
namespace MelveRo.Model.DTO.CMSDTO
{
    public class ContentSaveDTO
    {
        private ContentDTO _content;

        public ContentDTO Content
        {
            get { return _content; }
            set { _content = value; }
        }
    }
}

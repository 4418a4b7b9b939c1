/*
 * Query object carrying a numeric Code, a Name and text Content as separate fields rather than as
 * a ContentDTO; Code is 0 and the strings are null when unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    public class ContentUpdateDTQ : QueryDTO
    {
        private long _code;
        private string _name;
        private string _content;

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
    }
}

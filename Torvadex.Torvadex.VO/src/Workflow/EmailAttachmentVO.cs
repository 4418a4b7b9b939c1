/*
 * Holds one email attachment: its file name, media type and content as a string, plus a content id
 * and an embedded flag, tied to an email by an integer. Every property is a plain get/set over its
 * field with no checks. A new attachment therefore starts with zero codes, null strings and
 * Embedded false.
 */
namespace Torvadex.Torvadex.VO.Workflow
{
    public class EmailAttachmentVO
    {
        private int code;
        private int email;
        private string fileName;
        private string mediaType;
        /// <summary>
        /// The content is typed as a string, so any binary file has to be held in some text form
        /// before it is stored here.
        /// </summary>
        private string data;
        private string contentId;
        private bool embedded;

        public int Code
        {
            get { return code; }
            set { code = value; }
        }


        public int Email
        {
            get { return email; }
            set { email = value; }
        }


        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }


        public string MediaType
        {
            get { return mediaType; }
            set { mediaType = value; }
        }


        public string Data
        {
            get { return data; }
            set { data = value; }
        }


        public string ContentId
        {
            get { return contentId; }
            set { contentId = value; }
        }


        public bool Embedded
        {
            get { return embedded; }
            set { embedded = value; }
        }

        public EmailAttachmentVO()
        {
        }
    }

}

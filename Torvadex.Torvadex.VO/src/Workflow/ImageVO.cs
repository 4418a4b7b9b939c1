/*
 * Holds one image as a code, a name and its data as a string, exposed through plain properties
 * with no checks.
 */
namespace Torvadex.Torvadex.VO.Workflow
{
    public class ImageVO
    {
        private int code;
        private string name;
        private string data;

        public int Code
        {
            get { return code; }
            set { code = value; }
        }


        public string Name
        {
            get { return name; }
            set { name = value; }
        }


        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        public ImageVO()
        {
        }
    }

}

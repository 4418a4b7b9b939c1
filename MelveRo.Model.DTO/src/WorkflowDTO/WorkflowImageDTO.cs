/*
 * Image record with an int code, a name, a file name, image data and an image type, all but the
 * code as strings.
 */
namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowImageDTO
    {
        public int Code { get; set; }

        public string Name { get; set; }

        public string FileName { get; set; }

        public string Data { get; set; }

        public string ImageType { get; set; }
    }
}

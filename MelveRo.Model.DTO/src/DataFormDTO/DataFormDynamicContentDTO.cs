namespace MelveRo.Model.DTO.DataFormDTO
{
    /// <summary>
    /// Dynamic content of a form, by content code.
    /// </summary>
    public class DataFormDynamicContentDTO
    {
        public long ContentCode { get; set; }
        public string ContentName { get; set; }
        public string Content { get; set; }
    }
}

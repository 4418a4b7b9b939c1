/*
 * Holds a long code and a name; the only constructor takes both, so every instance starts with
 * them set, though the setters allow later changes.
 */
namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowActionItemDTO
    {
        private long _code;

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public WorkflowActionItemDTO(long code, string name)
        {
            _code = code;
            _name = name;
        }
    }
}

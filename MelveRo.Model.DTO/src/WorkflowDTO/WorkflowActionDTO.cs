/*
 * Pairs a WorkflowActionType with a text; the constructor assigns both through their properties,
 * and both stay settable afterwards. There is no parameterless constructor, so every instance
 * starts with both values given.
 */
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowActionDTO
    {
        private WorkflowActionType _type;

        public WorkflowActionType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _text;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public WorkflowActionDTO(WorkflowActionType type, string text)
        {
            Type = type;
            Text = text;
        }
    }
}

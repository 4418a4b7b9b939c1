/*
 * Holds a Summary and a Description string for a process calendar template, with no logic.
 */
namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowProcessCalendarTemplateDTO
    {
        public string Summary { get; set; }

        public string Description { get; set; }
    }
}

/*
 * Holds a format group's integer id, user login and group string.
 */
namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatGroupVO
    {
        public int Id { get; set; }
        public string UserLogin { get; set; }
        public string Group { get; set; }
    }
}

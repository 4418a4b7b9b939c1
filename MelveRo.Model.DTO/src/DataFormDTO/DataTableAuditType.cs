/*
 * Insert is 1, Update 2 and Remove 3, so 0 matches no member.
 */
namespace MelveRo.Model.DTO.DataFormDTO
{
    public enum DataTableAuditType
    {
        Insert = 1,
        Update = 2,
        Remove = 3
    }
}

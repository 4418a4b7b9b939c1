/*
 * Pairs a string code with a description; both are null until assigned.
 */
namespace MelveRo.Model.DTO.ManagerDTO.Mask
{
    public class MaskDTO
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}

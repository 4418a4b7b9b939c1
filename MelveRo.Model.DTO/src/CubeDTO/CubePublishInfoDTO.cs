/*
 * Holds user names and counts of actual and planned scenarios.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubePublishInfoDTO
    {
        public string UsersName { get; set; }
        public int TotalActualScenarios { get; set; }
        public int TotalPlannedScenarios { get; set; }
    }
}

/*
 * Narrow state record with application, scenario and time codes plus an integer Value, as filled
 * by ScenarioStateItemDTO.ConvertToScenarioStateVO.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioStateVO
    {
        #region [ Propriedades ]
        public long ApplicationCode { get; set; }
        public long ScenarioCode { get; set; }
        public long TimeCode { get; set; }
        public int Value { get; set; }
        #endregion [ Propriedades ]
    }
}

/*
 * One row of scenario state, with codes and descriptions for the scenario, the parent time, the
 * time and the type. It can be converted into the narrower ScenarioStateVO.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioStateItemDTO
    {
        #region [ Propriedades ]
        public long ApplicationCode { get; set; }
        public long ScenarioCode { get; set; }
        public string ScenarioDescription { get; set; }
        public string TimeParentCode { get; set; }
        public string TimeParentDescription { get; set; }
        public string TimeCode { get; set; }
        public string TimeDescription { get; set; }
        public string TypeCode { get; set; }
        public string TypeDescription { get; set; }
        #endregion [ Propriedades ]

        #region [ Métodos ]
        /// <summary>
        /// Keeps only the application and scenario codes, and parses TimeCode to long and TypeCode
        /// to int; for example, "15" and "3" give 15 and 3. A null or non-numeric string makes
        /// Parse throw.
        /// </summary>
        public ScenarioStateVO ConvertToScenarioStateVO()
        {
            return new ScenarioStateVO
            {
                ApplicationCode = ApplicationCode,
                ScenarioCode = ScenarioCode,
                TimeCode = long.Parse(TimeCode),
                Value = int.Parse(TypeCode)
            };
        }
        #endregion [ Métodos ]
    }
}

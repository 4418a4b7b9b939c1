/*
 * Holds a cube's consolidation settings. AllowedCurrencies starts as an empty list, the three
 * Enable flags default to false, and the currency and dimension ID strings stay null until set.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeConsolidationFeatureDTO
    {
        public string StandardCurrency { get; set; }
        public List<string> AllowedCurrencies { get; set; } = new List<string>();
        public bool EnableCurrency { get; set; }
        public bool EnableElimination { get; set; }
        public bool EnableProportion { get; set; }
        public string ConsolidationDimensionId { get; set; }
        public string IntercompanyDimensionId { get; set; }
    }
}

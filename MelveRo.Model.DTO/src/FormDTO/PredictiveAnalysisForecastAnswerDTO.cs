/*
 * Wraps one forecast as a dictionary from string key to decimal value.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    public class PredictiveAnalysisForecastAnswerDTO
    {
        public Dictionary<string, decimal> value { get; set; }
    }
}

/*
 * Receives the result of a predictive analysis: the chosen method, its error and the per-method
 * errors, the fitted ETS and ARIMA settings as strings, the forecast values by key and a
 * confidence band.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MelveRo.Model.DTO.FormDTO
{
    /// <summary>
    /// Classe responsável como resultado da predição
    /// </summary>
    public class PredictiveAnalysisAnswerDTO
    {
        public string method { get; set; }

        public decimal rmse { get; set; }

        public PredictiveAnalysisRmseDTO rmse_results { get; set; }

        public string ETS_t { get; set; }

        public string ETS_d { get; set; }

        public string ETS_s { get; set; }

        public string ETS_p { get; set; }

        public string ARIMAOrder { get; set; }

        public string ARIMASeasonalOrder { get; set; }

        public Dictionary<string, decimal> forecast { get; set; }

        public PredictiveAnalysisConfianceAnswerDTO confiance { get; set; }
    }

    public class PredictiveAnalysisConfianceAnswerDTO
    {
        /// <summary>
        /// These attributes map the JSON keys "lowervalue" and "uppervalue" for System.Text.Json
        /// only; Newtonsoft.Json does not read them.
        /// </summary>
        [JsonPropertyName("lowervalue")]
        public Dictionary<string, decimal> Lower { get; set; }

        [JsonPropertyName("uppervalue")]
        public Dictionary<string, decimal> Upper { get; set; }
    }
}

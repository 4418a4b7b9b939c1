/*
 * Holds one root-mean-square error per forecasting method as a decimal, each zero until set.
 */
namespace MelveRo.Model.DTO.FormDTO
{
    public class PredictiveAnalysisRmseDTO 
    {
        public decimal HOLT_LINEAR { get; set; }

        public decimal ETS { get; set; }

        public decimal ARIMA { get; set; }

        public decimal SARIMA { get; set; }

        public decimal AUTO_ARIMA { get; set; }

        public decimal PROPHET { get; set; }
    }
}

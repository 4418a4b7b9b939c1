using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    /// <summary>
    /// Prediction request settings; property names are the payload keys, so they keep their
    /// lower-case and underscore forms.
    /// </summary>
    public class PredictiveAnalysisDTO
    {
        /// <summary>
        /// Período de treinamento em meses
        /// </summary>
        public int trainingPeriod { get; set; } = 12;

        /// <summary>
        /// Período de previsão em meses
        /// </summary>
        public int forecastPeriod { get; set; } = 12;

        /// <summary>
        /// Métodos da solução
        /// </summary>
        public List<int> methods { get; set; } = new List<int>() {
            1,  // HOLT-LINEAR
            3,  // ETS
            4,  // ARIMA
            5,  // SARIMA
            6,  // AUTO-ARIMA
            7   // PROPHET
        };

        /// <summary>
        /// Dados que serão utilizados para o cálculo da previsão
        /// Inteiro que representa a sequência para o cálculo
        ///     0 == Manual          (deverá utilizar o p,d,q,P,D,Q,S informados)
        ///     1 == Auto usando p,d,q
        ///     2 == Auto usando P,D,Q
        /// </summary>
        public int arimaDefined { get; set; }

        /// <summary>
        /// Faixa máxima para o cálculo do ARIMA
        /// Passo: 1 utilizar p &lt; 2 || d &lt; 2 ...
        /// </summary>
        public int arimaRangeLimit { get; set; } = 2;

        /// <summary>
        /// Faixa máxima para o cálculo do ARIMA
        /// </summary>
        public int arimaOrderP { get; set; } = 1;

        /// <summary>
        /// Faixa máxima para o cálculo do ARIMA
        /// </summary>
        public int arimaOrderD { get; set; } = 1;

        /// <summary>
        /// Faixa máxima para o cálculo do ARIMA
        /// </summary>
        public int arimaOrderQ { get; set; } = 1;

        /// <summary>
        /// Faixa máxima para o cálculo do ARIMA
        /// </summary>
        public int arimaSeasonalOrderP { get; set; } = 1;

        /// <summary>
        /// Faixa máxima para o cálculo do ARIMA
        /// </summary>
        public int arimaSeasonalOrderD { get; set; } = 1;

        /// <summary>
        /// Faixa máxima para o cálculo do ARIMA
        /// </summary>
        public int arimaSeasonalOrderQ { get; set; } = 1;

        /// <summary>
        /// Faixa máxima para o cálculo do ARIMA
        /// </summary>
        public int arimaSeasonalOrderS { get; set; } = 12;

        /// <summary>
        /// Usar no Método e passar para o calculo do ETS
        /// mul, add
        /// </summary>
        public string ETS_T { get; set; } = "mul"; // Algumas vezes pode ser dá erro de convegência

        /// <summary>
        /// Usar no Método e passar para o calculo do ETS
        /// True, False
        /// </summary>
        public string ETS_D { get; set; } = "False"; // Sazonalidade

        /// <summary>
        /// Usar no Método e passar para o calculo do ETS
        /// add, mul
        /// </summary>
        public string ETS_S { get; set; } = "add";

        /// <summary>
        /// Usar no Método e passar para o calculo do ETS
        /// 'None''add', 'mul'
        /// </summary>
        public string ETS_P { get; set; } = "None";

        /// <summary>
        /// Dados do que está sendo calculado
        /// 1 -> String representa o período no formato yyyy-mm-dd
        /// 2 -> Decimal representa o valor
        /// </summary>
        public List<List<object>> data { get; set; } = new List<List<object>>();
    }
}

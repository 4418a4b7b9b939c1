/*
 * Holds the input and output of a predictive analysis for a form. The query carries a
 * configuration list and dated named values. The result carries forecast, lower and upper value
 * lists, each starting empty, while its Configuration starts null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormPredictiveAnalysisDTO
    {
        public List<string> Configuration { get; set; }
        public List<FormPredictiveAnalysisValueDTO> ForecastValues { get; set; } = new List<FormPredictiveAnalysisValueDTO>();
        public List<FormPredictiveAnalysisValueDTO> ConfianceLowerValues { get; set; } = new List<FormPredictiveAnalysisValueDTO>();
        public List<FormPredictiveAnalysisValueDTO> ConfianceUpperValues { get; set; } = new List<FormPredictiveAnalysisValueDTO>();

        public FormPredictiveAnalysisDTO() { }
    }

    public class FormPredictiveAnalysisValueDTO
    {
        public string Name { get; set; }
        public string Context { get; set; }
        public DateTime Date { get; set; }
        public decimal Value { get; set; }
    }
    public class FormPredictiveAnalysisDTQ : QueryDTO
    {
        public List<string> Configuration { get; set; }
        public List<FormPredictiveAnalysisValueDTO> Values { get; set; }
    }
}

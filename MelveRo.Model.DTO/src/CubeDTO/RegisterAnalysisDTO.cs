/*
 * Defines the shapes used around copying or moving data between scenario contexts. The execute and
 * validate queries hold source and destination filters. The save query holds resolved source and
 * destination contexts, the value and the operation. The validate result turns individual checks
 * into display flags and one IsValid verdict. Save exposes cube details through read-only
 * properties that query Cube on every access.
 */
using System;
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    /// <summary>
    /// One side of a copy: a dimension, a key paired with a list of strings, and the members taken
    /// from that dimension.
    /// </summary>
    public class ScenarioAnalysisContextDTO
    {
        public DimensionVO Dimension { get; set; }
        
        public KeyValuePair<string, List<string>> Context { get; set; }        

        public List<MemberVO> Members { get; set; }
    }

    public class ScenarioAnalysisExecuteDTQ : QueryDTO
    {
        /// <summary>
        /// Source and Destination start as empty lists, so they are not null unless a caller sets
        /// them to null.
        /// </summary>
        public List<FormFilterDTO> Source { get; set; } = new List<FormFilterDTO>();
        public List<FormFilterDTO> Destination { get; set; } = new List<FormFilterDTO>();

        public string Type { get; set; }
        public int ApplicationCode { get; set; }
        public string Value { get; set; }
        public bool ExecuteFormulas { get; set; }
    }

    /// <summary>
    /// Dimensions and the fact-table properties below read Cube on every access. Reading any of
    /// them before Cube is set throws a NullReferenceException.
    /// </summary>
    public class ScenarioAnalysisSaveDTQ : QueryDTO
    {
        // REQUERIMENTO
        public CubeVO Cube { get; set; }

        // CENARIOS (Cenario com origem e destino) SUB
        public List<DimensionVO> Dimensions { get => Cube.getDimensions(); }

        /// <summary>
        /// Unlike the execute and validate queries, these lists have no initializer and start as
        /// null.
        /// </summary>
        public List<ScenarioAnalysisContextDTO> Source { get; set; }
        public List<ScenarioAnalysisContextDTO> Destination { get; set; }        
        public DataLinkVO DataLink { get; set; }        

        public DataCopyOperationType OperationType { get; set; }
        public bool IsPercentage { get; set; }

        public decimal Value { get; set; }

        // CUBO
        public string CubeFactTableName { get => Cube.factTableName(); }
        /// <summary>
        /// UseWriteback and the table names are not stored. Each is read live from Cube, so
        /// changing Cube changes them.
        /// </summary>
        public bool UseWriteback { get => Cube.UseWriteback; }
        public string CubeFactWritebackTableName { get => Cube.factWritebackTableName(); }
        public string CubeFactAuditTableName { get => Cube.GetFactAuditTableName(); }        

        // OPERAÇÃO
        public bool IsMove { get; set; }
    }

    public class ScenarioAnalysisValidateDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public List<FormFilterDTO> Source { get; set; } = new List<FormFilterDTO>();
        public List<FormFilterDTO> Destination { get; set; } = new List<FormFilterDTO>();
    }

    public class ScenarioAnalysisValidateResultDTO
    {
        public bool ShowScenarioDimensionMemberRequired { get; set; }
        /// <summary>
        /// The Highlight flags simply mirror their Show counterparts and cannot differ from them.
        /// </summary>
        public bool HighlightScenarioDimensionMemberRequired => ShowScenarioDimensionMemberRequired;        

        public bool ShowDimensionsMemberRequired { get; set; }
        public bool HighlightDimensionsMemberRequired => ShowDimensionsMemberRequired;

        public bool ShowSourceDestinationRequired { get; set; }

        public string DimensionInDestinationMessageRequired { get; set; }
        /// <summary>
        /// The message-based flags are derived. A null or empty message leaves the flag false, and
        /// any non-empty text sets it true.
        /// </summary>
        public bool ShowDimensionInDestinationRequired => !string.IsNullOrEmpty(DimensionInDestinationMessageRequired);

        public string DimensionMembersCountInDestinationMessageRequired { get; set; }
        public bool ShowDimensionMembersCountInDestinationRequired => !string.IsNullOrEmpty(DimensionMembersCountInDestinationMessageRequired);

        public bool ShowTimeDimensionMembersCountInDestinationRequired { get; set; }

        public string TimeDimensionTypeWithClosedMonths { get; set; }
        public bool ShowTimeDimensionTypeWithClosedMonths => !string.IsNullOrEmpty(TimeDimensionTypeWithClosedMonths);

        /// <summary>
        /// IsValid is true only when all seven Show flags are false. For example, setting only
        /// TimeDimensionTypeWithClosedMonths to non-empty text makes it false.
        /// </summary>
        public bool IsValid => !ShowScenarioDimensionMemberRequired && !ShowDimensionsMemberRequired && !ShowSourceDestinationRequired &&
                               !ShowDimensionInDestinationRequired && !ShowDimensionMembersCountInDestinationRequired && !ShowTimeDimensionMembersCountInDestinationRequired &&
                               !ShowTimeDimensionTypeWithClosedMonths;
    }
}

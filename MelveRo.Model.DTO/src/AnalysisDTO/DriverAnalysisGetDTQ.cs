/*
 * Holds a code, an IsLoadData flag and an XMLVO on a QueryDTO subclass using auto-properties.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class DriverAnalysisGetDTQ : QueryDTO
    {
        #region Construtores

        public DriverAnalysisGetDTQ() { }

        #endregion
        #region Propriedades

        public long Code
        {
            get;
            set;
        }

        /// <summary>
        /// A bool auto-property, so it is false until set.
        /// </summary>
        public bool IsLoadData
        {
            get;
            set;
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public XMLVO Xml
        {
            get;
            set;
        }
        #endregion
    }
}

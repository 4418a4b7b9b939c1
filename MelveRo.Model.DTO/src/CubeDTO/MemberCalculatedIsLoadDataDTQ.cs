/*
 * Carries a list of form table dimensions and one special formula with a query. Create converts
 * the incoming query through To and then assigns both values. Both properties default to null.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MemberCalculatedIsLoadDataDTQ : QueryDTO
    {
        public List<FormTableDimensionVO> FormTableDimensions { get; set; } = null;
        public FormulaSpecialVO FormulaSpecial { get; set; } = null;

        /// <summary>
        /// No argument is validated, so a null list or formula passes through as null.
        /// </summary>
        public static MemberCalculatedIsLoadDataDTQ Create(QueryDTO query, List<FormTableDimensionVO> formTableDimensions, FormulaSpecialVO formulaSpecial)
        {
            var o = query.To<MemberCalculatedIsLoadDataDTQ>();
            o.FormTableDimensions = formTableDimensions;
            o.FormulaSpecial = formulaSpecial;            
            return o;
        }
    }
}

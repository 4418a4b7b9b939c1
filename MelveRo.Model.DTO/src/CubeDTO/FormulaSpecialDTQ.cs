/*
 * Query that carries a formula and its cube plus caches of applications and cubes, with four flags
 * controlling how the formula is read. Create converts an existing query with To and assigns every
 * argument, and the flags take defaults when they are omitted.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class FormulaSpecialDTQ : QueryDTO
    {
        #region Properties

        /// <summary>
        /// Both caches are stored by reference, so the command shares the caller's collections
        /// rather than copies.
        /// </summary>
        public List<ApplicationVO> ApplicationsCache { get; set; }

        public Dictionary<int, CubeVO> CubesCache { get; set; }

        public CubeVO Cube { get; set; }

        public FormulaVO Formula { get; set; }

        public bool RetrieveRightBlock { get; set; }

        public bool AllowMoreThanOneMemberInLeftOperand { get; set; }

        public bool AllowFunctionInLeftOperand { get; set; }

        public bool RetrieveLeftMember { get; set; }

        #endregion

        #region Factory

        /// <summary>
        /// Defaults make RetrieveRightBlock and RetrieveLeftMember true and the two Allow flags
        /// false. So Create(query, apps, cubes, cube, formula) yields the flags true, false, false,
        /// true in declaration order.
        /// </summary>
        public static FormulaSpecialDTQ Create
        (
            QueryDTO query,
            List<ApplicationVO> applicationsCache,
            Dictionary<int, CubeVO> cubesCache,
            CubeVO cube,
            FormulaVO formula,
            bool retrieveRightBlock = true,
            bool allowMoreThanOneMemberInLeftOperand = false,
            bool allowFunctionInLeftOperand = false,
            bool retrieveLeftMember = true
        )
        {
            // To builds the command from the incoming query before the arguments are copied in.
            FormulaSpecialDTQ command = query.To<FormulaSpecialDTQ>();

            command.ApplicationsCache = applicationsCache;
            command.CubesCache = cubesCache;
            command.Cube = cube;
            command.Formula = formula;
            command.RetrieveRightBlock = retrieveRightBlock;
            command.AllowMoreThanOneMemberInLeftOperand = allowMoreThanOneMemberInLeftOperand;
            command.AllowFunctionInLeftOperand = allowFunctionInLeftOperand;
            command.RetrieveLeftMember = retrieveLeftMember;

            return command;
        }

        #endregion
    }
}

/*
 * Makes a flat copy of a FormulaVO: its expression written with names, its descriptive data, and
 * its execution flags. The constructor reads every value once, so later changes to the source
 * formula are not reflected here.
 */
using System;
//Torvadex@begin: Reference
using Torvadex.Torvadex.VO.Administration;
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Tai
{
    //Torvadex@begin: Class
    public class TaiFormulaDTO
    {
        //Torvadex@begin: Properties
        public string Expression { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Type { get; set; }

        public int Code { get; set; }

        public bool ExecutedInLeafMembers { get; set; }

        public bool ExecuteOnlyInPlannedScenario { get; set; }

        public bool ExecuteOnlyInRealizedScenario { get; set; }

        public bool AutoExecutable { get; set; }

        public bool ExecuteInAggregations { get; set; }

        public bool ExecuteInLeaves { get; set; }

        public bool AliveCalculation { get; set; }

        public bool AllowPersistZero { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        public TaiFormulaDTO(FormulaVO formula)
        {
            // Uses the name-based form of the formula rather than any other form of it.
            this.Expression = formula.FormulaUsingNames;
            this.Name = formula.Name;
            this.Description = formula.Description;
            // Stored as text, taken from ToString of formula.Type.
            this.Type = formula.Type.ToString();
            // A missing code becomes -1. For example, null gives -1 and 42 stays 42.
            this.Code = formula.Code.HasValue ? formula.Code.Value : -1;
            // The remaining flags are copied one to one from the formula.
            this.ExecutedInLeafMembers = formula.ExecutedInLeafMembers;
            this.ExecuteOnlyInPlannedScenario = formula.ExecuteOnlyInPlannedScenario;
            this.ExecuteOnlyInRealizedScenario = formula.ExecuteOnlyInRealizedScenario;
            this.AutoExecutable = formula.AutoExecutable;
            this.ExecuteInAggregations = formula.ExecuteInAggregations;
            this.ExecuteInLeaves = formula.ExecuteInLeaves;
            this.AliveCalculation = formula.AliveCalculation;
            this.AllowPersistZero = formula.AllowPersistZero;
        }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End

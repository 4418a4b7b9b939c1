/*
 * Describes a formula cycle taken from a FormulaSpecialCycleVO: whether it is a recursion or a
 * circular reference, and which formulas take part in it.
 */
using System.Collections.Generic;
//Torvadex@begin: Reference
using Torvadex.Torvadex.VO.Administration;
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Tai
{
    //Torvadex@begin: Class
    public class TaiFormulaCyclesDTO
    {
        //Torvadex@begin: Properties
        public bool Recursion { get; set; }

        public bool CircularReference { get; set; }

        public List<TaiFormulaDTO> Formulas { get; set; } = new List<TaiFormulaDTO>();
        //Torvadex@end

        //Torvadex@begin: Methods
        public TaiFormulaCyclesDTO(FormulaSpecialCycleVO cycle)
        {
            this.Recursion = cycle.Recursion;
            this.CircularReference = cycle.CircularReference;
            // Converts each entry's FormulaOriginal in order. Formulas is initialized at its
            // declaration, so a cycle with no formulas leaves an empty list.
            foreach (var f in cycle.Formulas)
            {
                this.Formulas.Add(new TaiFormulaDTO(f.FormulaOriginal));
            }
        }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End

/*
 * Keeps the loaded formula cycles and dependency maps for a set of special formulas and groups
 * formulas by the cycle they belong to. Membership is decided by whether a cycle's FormulasCode
 * contains the formula's original code. GetCycles scans the formulas in order and emits one list
 * per cycle it finds. Unload drops the loaded per-cycle formula lists and the names and contexts,
 * but keeps the cycles themselves.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class FormulaSpecialManagerVO
    {
        [DataMember]
        public bool IsCyclesLoaded { get; set; }

        [DataMember]
        public List<FormulaSpecialCycleVO> Cycles { get; set; }

        [DataMember]
        public Dictionary<int, List<int>> Dependencies { get; set; }

        [DataMember]
        public List<string> FormulasNames { get; set; }

        [DataMember]
        public List<Dictionary<string, List<string>>> FormulasContexts { get; set; }

        [DataMember]
        public Dictionary<int, List<int>> DependenciesDirectly { get; set; }

        [DataMember]
        public List<int> ApplicationsDependencies { get; set; }

        /// <summary>
        /// Only Cycles and the two dependency maps get empty instances; FormulasNames,
        /// FormulasContexts and ApplicationsDependencies start null.
        /// </summary>
        public FormulaSpecialManagerVO()
        {
            this.IsCyclesLoaded = false;

            this.Cycles = new List<FormulaSpecialCycleVO>();

            this.Dependencies = new Dictionary<int, List<int>>();

            this.DependenciesDirectly = new Dictionary<int, List<int>>();
        }

        /// <summary>
        /// Each result list starts with two flags, recursion and then circular reference, each as 1
        /// or 0, followed by the indexes of the formulas in that cycle. Example: formulas 0 and 2
        /// in a cycle with recursion but no circular reference, and formula 1 in none, give one
        /// list [1,0,0,2]. Formulas outside every cycle appear in no list.
        /// </summary>
        public List<List<int>> GetCycles(List<FormulaSpecialVO> formulas)
        {
            List<List<int>> cycles = new List<List<int>>();
            List<int> organized = new List<int>();

            for (int i = 0; i < formulas.Count; i++)
            {
                if (!organized.Contains(i))
                {
                    FormulaSpecialVO formula = formulas[i];

                    FormulaSpecialCycleVO cycle = this.GetCycle(formula);

                    if (cycle != null)
                    {
                        List<int> cycleItem = new List<int>();

                        cycleItem.Add(cycle.Recursion ? 1 : 0);

                        cycleItem.Add(cycle.CircularReference ? 1 : 0);

                        cycleItem.Add(i);

                        organized.Add(i);

                        // Only later formulas are checked, and only against the cycle found for i,
                        // so each index lands in at most one list.
                        for (int j = i + 1; j < formulas.Count; j++)
                        {
                            if (!organized.Contains(j) && this.HasCycleFormulaSpecial(cycle, formulas[j]))
                            {
                                cycleItem.Add(j);

                                organized.Add(j);
                            }
                        }

                        cycles.Add(cycleItem);
                    }
                }
            }

            return cycles;
        }

        /// <summary>
        /// Returns the first cycle in list order that contains the formula, or null.
        /// </summary>
        private FormulaSpecialCycleVO GetCycle(FormulaSpecialVO formula)
        {
            foreach (FormulaSpecialCycleVO cycle in this.Cycles)
            {
                if (this.HasCycleFormulaSpecial(cycle, formula))
                {
                    return cycle;
                }
            }

            return null;
        }

        private bool HasCycleFormulaSpecial(FormulaSpecialCycleVO cycle, FormulaSpecialVO formula)
        {
            return cycle.FormulasCode.Contains(formula.FormulaOriginal.Code.Value);
        }

        /// <summary>
        /// Clears each cycle's Formulas list in place rather than replacing it, and skips cycles
        /// whose list is null.
        /// </summary>
        public void Unload()
        {
            this.IsCyclesLoaded = false;

            foreach (FormulaSpecialCycleVO cycle in this.Cycles)
            {
                if (cycle.Formulas != null)
                {
                    cycle.Formulas.Clear();
                }
            }

            this.FormulasNames = null;

            this.FormulasContexts = null;
        }
    }
}

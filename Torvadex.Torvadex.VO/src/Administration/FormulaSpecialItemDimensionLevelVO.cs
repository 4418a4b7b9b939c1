/*
 * Holds a dimension, an optional hierarchy and a level as one argument of a special formula, set
 * at construction. Both text methods render the same bracketed path, leaving the hierarchy part
 * out when it is null.
 */
#region

using System;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemDimensionLevelVO : FormulaSpecialItemVO
    {
        private DimensionVO _dimension;
        public DimensionVO Dimension { get { return _dimension; } }

        private HierarchyVO _hierarchy;
        public HierarchyVO Hierarchy { get { return _hierarchy; } }

        private LevelVO _level;
        public LevelVO Level { get { return _level; } }

        public FormulaSpecialItemDimensionLevelVO(FormulaSpecialBlockVO parent, DimensionVO dimension, HierarchyVO hierarchy, LevelVO level)
            : base(parent)
        {
            _dimension = dimension;
            _hierarchy = hierarchy;
            _level = level;
        }

        /// <summary>
        /// The copy shares the dimension, hierarchy and level objects; only the parent changes.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            return new FormulaSpecialItemDimensionLevelVO(parent, _dimension, _hierarchy, _level);
        }

        /// <summary>
        /// With a hierarchy the text is [Dim].[Hier].[Lvl], without one [Dim].[Lvl]; the hierarchy
        /// uses its Name property while dimension and level use getName().
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            return string.Format(
                "[{0}]{1}.[{2}]",
                Dimension.getName(),
                Hierarchy == null ? string.Empty : string.Format(".[{0}]", Hierarchy.Name),
                Level.getName()
            );
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            return string.Format(
                "[{0}]{1}.[{2}]",
                Dimension.getName(),
                Hierarchy == null ? string.Empty : string.Format(".[{0}]", Hierarchy.Name),
                Level.getName()
            );
        }
    }
}

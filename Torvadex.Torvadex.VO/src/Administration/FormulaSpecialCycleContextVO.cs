/*
 * Records dimension, hierarchy and member triples in three parallel lists, adding one entry to
 * each per Add. Positional Retrieve returns all three values and reports success. Lookups by
 * dimension compare getId values and return the member or hierarchy of the first matching entry.
 * The three lists carry no DataMember attribute.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [DataContract, System.Serializable()]
    public class FormulaSpecialCycleContextVO
    {
        #region Attributes

        /// <summary>
        /// Parallel with _hierarchys and _members: position i of each belongs to the same entry.
        /// </summary>
        private List<DimensionVO> _dimensions = new List<DimensionVO>();
        private List<HierarchyVO> _hierarchys = new List<HierarchyVO>();
        private List<MemberVO> _members = new List<MemberVO>();

        #endregion

        #region Properties

        public int Count
        {
            get { return _dimensions.Count; }
        }

        #endregion

        #region Constructor

        public FormulaSpecialCycleContextVO()
        {
        }

        #endregion

        #region Public Methods

        public void Add(DimensionVO dimension, HierarchyVO hierarchy, MemberVO member)
        {
            _dimensions.Add(dimension);
            _hierarchys.Add(hierarchy);
            _members.Add(member);
        }

        /// <summary>
        /// Returns false with all outs null when index is at or past Count. For example, with 2
        /// entries, index 2 fails and index 1 succeeds.
        /// </summary>
        public bool Retrieve(int index, out DimensionVO dimension, out HierarchyVO hierarchy, out MemberVO member)
        {
            dimension = null;
            hierarchy = null;
            member = null;

            if (index >= this.Count)
            {
                return false;
            }

            dimension = _dimensions[index];
            hierarchy = _hierarchys[index];
            member = _members[index];

            return true;
        }

        /// <summary>
        /// A dimension added twice yields the member from its earliest entry. Returns null when no
        /// entry has the same id.
        /// </summary>
        public MemberVO Retrieve(DimensionVO dimension)
        {
            for (int i = 0; i < _dimensions.Count; i++)
            {
                if (_dimensions[i].getId() == dimension.getId())
                {
                    return _members[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Same matching rule as Retrieve(dimension), returning the hierarchy instead.
        /// </summary>
        public HierarchyVO RetrieveHierarchy(DimensionVO dimension)
        {
            for (int i = 0; i < _dimensions.Count; i++)
            {
                if (_dimensions[i].getId() == dimension.getId())
                {
                    return _hierarchys[i];
                }
            }
            return null;
        }
        #endregion
    }
}

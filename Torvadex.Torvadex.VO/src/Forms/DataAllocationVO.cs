/*
 * Carries the inputs of one value allocation: the target cell's members by dimension key, the
 * members of a related cell, old, new and related values, the form, page values and frozen
 * contexts. OldValue is a non-nullable decimal, so it cannot itself hold null. The constructor
 * creates every collection, so none of them starts null.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    public class DataAllocationVO
    {
        public Dictionary<string, FormTableDimensionMemberVO> CellMembers { get; set; }
        public Dictionary<string, FormTableDimensionMemberVO> RelatedCellMembers { get; set; }
        public DataAllocationType Type { get; set; }
        public decimal OldValue { get; set; }
        public decimal NewValue { get; set; }
        public decimal OldRelatedValue { get; set; }
        public string FormID { get; set; }
        public DataAllocationFrozenContextCollectionVO FrozenContexts { get; set; }
        public Dictionary<string, string> PagesValues { get; set; }
        public bool IsOldValueNull { get; set; }
        public bool UseEvenlyWhenNull { get; set; }
        public bool IsPercentage { get; set; }

        public DataAllocationVO()
        {
            CellMembers = new Dictionary<string, FormTableDimensionMemberVO>();
            RelatedCellMembers = new Dictionary<string, FormTableDimensionMemberVO>();
            FrozenContexts = new DataAllocationFrozenContextCollectionVO();
            PagesValues = new Dictionary<string, string>();
        }

        /// <summary>
        /// Maps each CellMembers key to that member's Id, which gives the same key-to-ID shape
        /// FrozenContexts stores, so the result can be passed to its Contains or Add.
        /// </summary>
        public Dictionary<string, string> CreateContext()
        {
            Dictionary<string, string> context = new Dictionary<string, string>();
            foreach (KeyValuePair<string, FormTableDimensionMemberVO> pair in CellMembers)
            {
                context.Add(pair.Key, pair.Value.Id);
            }
            return context;
        }
    }
}

/*
 * Holds the consolidation settings of one entity: its currency and parent currency, the formula
 * codes for flow, balance, non-currency, elimination, proportion and entity-currency calculations,
 * and an intercompany flag. The Old* properties keep an earlier snapshot beside the current
 * values. SetOldChildrenIds records the non-deleted child ids of a member, and ChildrenIdsChanged
 * later checks a member's live children against that recorded list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Administration;

namespace Torvadex.Torvadex.VO.Consolidation
{
    [Serializable]
    [DataContract()]
    public class ConsolidationEntityMemberVO
    {
        [DataMember()]
        public int EntityMemberId { get; set; }
        [DataMember()]
        public string OldCurrencyCode { get; set; }
        [DataMember()]
        public string OldParentCurrencyCode { get; set; }
        [DataMember()]
        public bool OldHasChildren { get; set; }
        [DataMember()]
        public List<int> OldChildrenIds { get; set; }
        [DataMember()]
        public string CurrencyCode { get; set; }
        [DataMember()]
        public string ParentCurrencyCode { get; set; }
        [DataMember()]
        public int FormulaFlowAccountCode { get; set; }
        [DataMember()]
        public int FormulaBalanceAccountCode { get; set; }
        [DataMember()]
        public int FormulaNonCurrencyAccountCode { get; set; }
        [DataMember()]
        public int FormulaEliminationCode { get; set; }
        [DataMember()]
        public int FormulaProportionCode { get; set; }
        [DataMember()]
        public int FormulaEntityCurrencyCode { get; set; }
        [DataMember()]
        public bool EntityHasIC { get; set; }

        public ConsolidationEntityMemberVO()
        {
        }

        public string GetCurrenyTranslationText()
        {
            return this.CurrencyCode + " - " + this.ParentCurrencyCode;
        }

        /// <summary>
        /// Replaces the snapshot with the member's current non-deleted child ids; a null member
        /// stores an empty list, not null.
        /// </summary>
        public void SetOldChildrenIds(MemberVO member)
        {
            this.OldChildrenIds = TransforChildrenMemberInList(member);
        }

        /// <summary>
        /// Collects IdInInt of each child in member.ChildMembers whose getDelete() is false, in
        /// list order; a null member yields an empty list.
        /// </summary>
        private List<int> TransforChildrenMemberInList(MemberVO member)
        {
            List<int> childrenIds = new List<int>();

            if (member != null)
            {
                foreach (MemberVO memChild in member.ChildMembers)
                {
                    if (!memChild.getDelete())
                        childrenIds.Add(memChild.IdInInt);
                }
            }

            return childrenIds;
        }

        /// <summary>
        /// OldChildrenIds must already be set, because its Count is read. Order is ignored: a
        /// snapshot of [3, 5] against live children 5 and 3 gives false, while adding child 7
        /// changes the count and gives true.
        /// </summary>
        public bool ChildrenIdsChanged(MemberVO member)
        {
            var newIds = TransforChildrenMemberInList(member);
            if (newIds.Count == this.OldChildrenIds.Count)
            {
                foreach (int memId in newIds)
                {
                    if (!this.OldChildrenIds.Contains(memId))
                        return true;
                }
            }
            else
                return true;

            return false;
        }

    }
}

/*
 * Describes one currency translation pair for consolidation: the source CurrencyId, the
 * DestinationCurrencyId it is translated into, the member id for the pair, and formula account
 * codes for flow and balance accounts. The three-argument constructor leaves both formula codes at
 * 0.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Consolidation
{
    [Serializable]
    [DataContract()]
    public class ConsolidationCurrencyMemberVO
    {
        [DataMember()]
        public int MemberId { get; set; }
        [DataMember()]
        public string CurrencyId { get; set; }
        [DataMember()]
        public string DestinationCurrencyId { get; set; }
        [DataMember()]
        public int FormulaFlowAccountCode { get; set; }
        [DataMember()]
        public int FormulaBalanceAccountCode { get; set; }

        public ConsolidationCurrencyMemberVO()
        {
        }

        public ConsolidationCurrencyMemberVO(int memberId, string currencyId, string destinationCurrencyId)
        {
            this.MemberId = memberId;
            this.CurrencyId = currencyId;
            this.DestinationCurrencyId = destinationCurrencyId;
        }

        /// <summary>
        /// Joins the two codes with a spaced hyphen, so "BRL" and "USD" give "BRL - USD"; a null
        /// code adds nothing to the text.
        /// </summary>
        public string GetCurrenyTranslationText()
        {
            return this.CurrencyId + " - " + this.DestinationCurrencyId;
        }
    }
}

/*
 * Carries the consolidation configuration of an application: which features are on (currency
 * translation, intercompany elimination and proportion), the dimension and attribute ids involved,
 * the selected currencies, and the ids of many consolidation members, plus per-currency,
 * intercompany and per-entity lists. Member ids are plain ints, so an unset one reads 0. Each
 * Get...Name method takes the fixed key from its matching GetResourceId... method and passes it
 * with Culture to Message.getApplicationData, so Culture must be set before any name is asked for.
 * FormulaPerEntityList is the stored form of a per-entity map that callers read and write through
 * GetFormulaPerEntityDictionary and SetFormulaPerEntityDictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torvadex.Torvadex.Resources;

namespace Torvadex.Torvadex.VO.Consolidation
{
    [Serializable]
    [DataContract()]
    public class ConsolidationFeaturesVO
    {
        /// <summary>
        /// Not marked DataMember, so it is left out of the data contract; set it on each instance
        /// before asking for localized names, since every name getter passes it on.
        /// </summary>
        public string Culture { get; set; }
        [DataMember()]
        public List<string> SynchronizedSelectedCurrencyCodes { get; set; }
        [DataMember()]
        public List<string> SynchronizedDimensionIds { get; set; }
        [DataMember()]
        public bool EnabledCurrency { get; set; }
        [DataMember()]
        public bool EnabledICElimination { get; set; }
        [DataMember()]
        public bool EnabledICProportion { get; set; }
        [DataMember()]
        public string ConsolidationDimensionId { get; set; }
        [DataMember()]
        public string ICDimensionId { get; set; }
        [DataMember()]
        public string StandardCurrencyCode { get; set; }
        [DataMember()]
        public List<string> SelectedCurrencyCodes { get; set; }
        /// <summary>
        /// Member ids from here on default to 0 when not set; the class itself never checks them.
        /// </summary>
        [DataMember()]
        public int ConsolidationExchangeRateParentMemberId { get; set; }
        /// <summary>
        /// Searched by GetConsolidationExchangeRateMemberId, which matches on CurrencyId only and
        /// ignores DestinationCurrencyId.
        /// </summary>
        [DataMember()]
        public List<ConsolidationCurrencyMemberVO> ConsolidationExchangeRateMembers { get; set; }
        [DataMember()]
        public int ConsolidationEntityCurrencyTotalMemberId { get; set; }
        [DataMember()]
        public int ConsolidationEntityCurrencyMemberId { get; set; }
        [DataMember()]
        public int ConsolidationEntityCurrencyAdjustMemberId { get; set; }
        [DataMember()]
        public int ConsolidationParentCurrencyTotalMemberId { get; set; }
        [DataMember()]
        public int ConsolidationParentCurrencyMemberId { get; set; }
        [DataMember()]
        public int ConsolidationParentCurrencyAdjustMemberId { get; set; }
        [DataMember()]
        public int ConsolidationNonCurrencyAccountMemberId { get; set; }
        [DataMember()]
        public int ConsolidationCurrencyAccountMemberId { get; set; }
        [DataMember()]
        public int ConsolidationEliminationTotalMemberId { get; set; }
        [DataMember()]
        public int ConsolidationEliminationMemberId { get; set; }
        [DataMember()]
        public int ConsolidationEliminationAdjustMemberId { get; set; }
        [DataMember()]
        public int ConsolidationParentCurrencyAfterEliminationMemberId { get; set; }
        [DataMember()]
        public int ConsolidationProportionTotalMemberId { get; set; }
        [DataMember()]
        public int ConsolidationProportionMemberId { get; set; }
        [DataMember()]
        public int ConsolidationProportionAdjustMemberId { get; set; }
        [DataMember()]
        public int IntercompanyTotalEntityMemberId { get; set; }
        [DataMember()]
        public List<ConsolidationICMemberVO> IntercompanyEntityMembers { get; set; }
        /// <summary>
        /// The balance-account and flow-account ids are kept apart, like the separate flow and
        /// balance formula codes on each currency pair and entity.
        /// </summary>
        [DataMember()]
        public int AccountExchangeRateMemberIdForBalanceAccount { get; set; }
        [DataMember()]
        public int AccountExchangeRateMemberIdForFlowAccount { get; set; }
        [DataMember()]
        public int AccountOwnershipPercentageMemberId { get; set; }
        [DataMember()]
        public string EntityCurrencyAttributeId { get; set; }
        [DataMember()]
        public string EntityICAttributeId { get; set; }
        [DataMember()]
        public string AccountICAttributeId { get; set; }
        /// <summary>
        /// Each EntityMemberId should appear once, because GetFormulaPerEntityDictionary adds items
        /// by that key and Dictionary.Add throws ArgumentException on a repeated key.
        /// </summary>
        [DataMember()]
        public List<ConsolidationEntityMemberVO> FormulaPerEntityList { get; set; }

        /// <summary>
        /// Only these four lists are created; SynchronizedSelectedCurrencyCodes and
        /// SynchronizedDimensionIds stay null until set.
        /// </summary>
        public ConsolidationFeaturesVO()
        {
            SelectedCurrencyCodes = new List<string>();
            ConsolidationExchangeRateMembers = new List<ConsolidationCurrencyMemberVO>();
            IntercompanyEntityMembers = new List<ConsolidationICMemberVO>();
            FormulaPerEntityList = new List<ConsolidationEntityMemberVO>();
        }

        /// <summary>
        /// Builds a caption from the localized "From" and "To" texts around the two codes, joined
        /// by single spaces: for "BRL" and "USD" it is the From text, "BRL", the To text, then
        /// "USD".
        /// </summary>
        public string GetConsolidationParentCurrencyMembers(string fromCurrency, string toCurrency)
        {
            return string.Format("{0} {1} {2} {3}", Message.getApplicationData(Culture, "From"), fromCurrency, Message.getApplicationData(Culture, "To"), toCurrency);
        }

        /// <summary>
        /// Each name getter pairs with a GetResourceId... method of the same suffix, so a key
        /// changed there changes the text looked up here as well.
        /// </summary>
        public string GetAccountExchangeRateMemberNameForBalanceAccount()
        {
            return Message.getApplicationData(Culture, GetResourceIdAccountExchangeRateMemberNameForBalanceAccount());
        }

        /// <summary>
        /// Same lookup as the balance-account getter with the flow-account key; the two keys differ
        /// only in their last word.
        /// </summary>
        public string GetAccountExchangeRateMemberNameForFlowAccount()
        {
            return Message.getApplicationData(Culture, GetResourceIdAccountExchangeRateMemberNameForFlowAccount());
        }

        public string GetAccountOwnershipPercentageMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdAccountOwnershipPercentageMemberName());
        }

        public string GetIntercompanyTotalEntityMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdIntercompanyTotalEntityMemberName());
        }

        public string GetConsolidationExchangeRateParentMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationExchangeRateParentMemberName());
        }

        /// <summary>
        /// Entity currency, parent currency, elimination and proportion each come as a total, a
        /// plain and an adjust name, in the same three-way split as their member id properties.
        /// </summary>
        public string GetConsolidationEntityCurrencyTotalMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationEntityCurrencyTotalMemberName());
        }

        public string GetConsolidationEntityCurrencyMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationEntityCurrencyMemberName());
        }

        public string GetConsolidationEntityCurrencyAdjustMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationEntityCurrencyAdjustMemberName());
        }

        public string GetConsolidationParentCurrencyTotalMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationParentCurrencyTotalMemberName());
        }

        public string GetConsolidationParentCurrencyMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationParentCurrencyMemberName());
        }

        public string GetConsolidationParentCurrencyAdjustMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationParentCurrencyAdjustMemberName());
        }

        public string GetConsolidationNonCurrencyAccountMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationNonCurrencyAccountMemberName());
        }

        public string GetConsolidationCurrencyAccountMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationCurrencyAccountMemberName());
        }

        public string GetConsolidationEliminationTotalMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationEliminationTotalMemberName());
        }

        public string GetConsolidationEliminationMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationEliminationMemberName());
        }
        public string GetConsolidationEliminationAdjustMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationEliminationAdjustMemberName());
        }

        /// <summary>
        /// Has no total or adjust companion, unlike the groups around it.
        /// </summary>
        public string GetConsolidationParentCurrencyAfterEliminationMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationParentCurrencyAfterEliminationMemberName());
        }

        public string GetConsolidationProportionTotalMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationProportionTotalMemberName());
        }

        public string GetConsolidationProportionMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationProportionMemberName());
        }

        public string GetConsolidationProportionAdjustMemberName()
        {
            return Message.getApplicationData(Culture, GetResourceIdConsolidationProportionAdjustMemberName());
        }

        /// <summary>
        /// The two attribute captions use keys without the Consolidation prefix.
        /// </summary>
        public string GetCurrencyAttributeName()
        {
            return Message.getApplicationData(Culture, GetResourceIdCurrencyAttributeName());
        }

        public string GetICAttributeName()
        {
            return Message.getApplicationData(Culture, GetResourceIdICAttributeName());
        }

        /// <summary>
        /// Each GetResourceId... method returns a fixed key equal to its own name minus the
        /// GetResourceId prefix, e.g. GetResourceIdCurrencyAttributeName returns
        /// "CurrencyAttributeName".
        /// </summary>
        public string GetResourceIdAccountExchangeRateMemberNameForBalanceAccount()
        {
            return "AccountExchangeRateMemberNameForBalanceAccount";
        }

        public string GetResourceIdAccountExchangeRateMemberNameForFlowAccount()
        {
            return "AccountExchangeRateMemberNameForFlowAccount";
        }

        public string GetResourceIdAccountOwnershipPercentageMemberName()
        {
            return "AccountOwnershipPercentageMemberName";
        }

        public string GetResourceIdIntercompanyTotalEntityMemberName()
        {
            return "IntercompanyTotalEntityMemberName";
        }

        public string GetResourceIdConsolidationExchangeRateParentMemberName()
        {
            return "ConsolidationExchangeRateParentMemberName";
        }

        public string GetResourceIdConsolidationEntityCurrencyTotalMemberName()
        {
            return "ConsolidationEntityCurrencyTotalMemberName";
        }

        public string GetResourceIdConsolidationEntityCurrencyMemberName()
        {
            return "ConsolidationEntityCurrencyMemberName";
        }

        public string GetResourceIdConsolidationEntityCurrencyAdjustMemberName()
        {
            return "ConsolidationEntityCurrencyAdjustMemberName";
        }

        public string GetResourceIdConsolidationParentCurrencyTotalMemberName()
        {
            return "ConsolidationParentCurrencyTotalMemberName";
        }

        public string GetResourceIdConsolidationParentCurrencyMemberName()
        {
            return "ConsolidationParentCurrencyMemberName";
        }

        public string GetResourceIdConsolidationParentCurrencyAdjustMemberName()
        {
            return "ConsolidationParentCurrencyAdjustMemberName";
        }

        public string GetResourceIdConsolidationNonCurrencyAccountMemberName()
        {
            return "ConsolidationNonCurrencyAccountMemberName";
        }

        public string GetResourceIdConsolidationCurrencyAccountMemberName()
        {
            return "ConsolidationCurrencyAccountMemberName";
        }

        public string GetResourceIdConsolidationEliminationTotalMemberName()
        {
            return "ConsolidationEliminationTotalMemberName";
        }

        public string GetResourceIdConsolidationEliminationMemberName()
        {
            return "ConsolidationEliminationMemberName";
        }

        public string GetResourceIdConsolidationEliminationAdjustMemberName()
        {
            return "ConsolidationEliminationAdjustMemberName";
        }

        public string GetResourceIdConsolidationParentCurrencyAfterEliminationMemberName()
        {
            return "ConsolidationParentCurrencyAfterEliminationMemberName";
        }

        public string GetResourceIdConsolidationProportionTotalMemberName()
        {
            return "ConsolidationProportionTotalMemberName";
        }

        public string GetResourceIdConsolidationProportionMemberName()
        {
            return "ConsolidationProportionMemberName";
        }

        public string GetResourceIdConsolidationProportionAdjustMemberName()
        {
            return "ConsolidationProportionAdjustMemberName";
        }

        public string GetResourceIdCurrencyAttributeName()
        {
            return "CurrencyAttributeName";
        }

        public string GetResourceIdICAttributeName()
        {
            return "ICAttributeName";
        }

        /// <summary>
        /// Scans ConsolidationExchangeRateMembers in order and returns the MemberId of the first
        /// entry whose CurrencyId equals currencyId by ordinal, case-sensitive comparison. With
        /// entries (10, "USD") and (11, "EUR"), "EUR" gives 11 while "JPY" or "usd" gives 0.
        /// </summary>
        public int GetConsolidationExchangeRateMemberId(string currencyId)
        {
            foreach (ConsolidationCurrencyMemberVO currency in this.ConsolidationExchangeRateMembers)
            {
                if (currency.CurrencyId == currencyId)
                    return currency.MemberId;
            }

            return 0;
        }

        /// <summary>
        /// Builds a new map keyed by EntityMemberId in list order; a null list gives an empty map.
        /// The values are the same objects held in the list, so editing one changes the list item,
        /// but adding or removing keys leaves the list alone until SetFormulaPerEntityDictionary is
        /// called.
        /// </summary>
        public Dictionary<int, ConsolidationEntityMemberVO> GetFormulaPerEntityDictionary()
        {
            var dic = new Dictionary<int, ConsolidationEntityMemberVO>();
            if (this.FormulaPerEntityList != null)
            {
                foreach (ConsolidationEntityMemberVO item in this.FormulaPerEntityList)
                {
                    dic.Add(item.EntityMemberId, item);
                }
            }
            return dic;
        }

        /// <summary>
        /// Discards the current list and rebuilds it from the map's values in enumeration order,
        /// ignoring the keys; a null map leaves an empty list rather than null.
        /// </summary>
        public void SetFormulaPerEntityDictionary(Dictionary<int, ConsolidationEntityMemberVO> formulaPerEntity)
        {
            this.FormulaPerEntityList = new List<ConsolidationEntityMemberVO>();
            if (formulaPerEntity != null)
            {
                foreach (KeyValuePair<int, ConsolidationEntityMemberVO> keyValue in formulaPerEntity)
                {
                    this.FormulaPerEntityList.Add(keyValue.Value);
                }
            }
        }

    }
}

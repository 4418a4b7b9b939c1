/*
 * Tests consolidation value objects. It covers currency and exchange-rate lookups, the per-entity
 * formula dictionary, and journal cloning. The cloning checks confirm that each journal's lines
 * point back to that journal's own Items list. The facts share no state.
 */
using Torvadex.Torvadex.VO.Consolidation;
using Xunit;

namespace MelveRo.Tests.VO;

public class ConsolidationTests
{
    [Fact]
    public void V47_FeaturesLookups()
    {
        var features = new ConsolidationFeaturesVO { Culture = "en-US" };
        features.ConsolidationExchangeRateMembers.Add(new ConsolidationCurrencyMemberVO(41, "USD", "EUR"));
        features.ConsolidationExchangeRateMembers.Add(new ConsolidationCurrencyMemberVO(42, "BRL", "EUR"));

        // The text is built from the two currency codes as "From X To Y".
        Assert.Equal("From USD To EUR", features.GetConsolidationParentCurrencyMembers("USD", "EUR"));
        // An unknown currency gives 0 instead of throwing.
        Assert.Equal((42, 0), (features.GetConsolidationExchangeRateMemberId("BRL"), features.GetConsolidationExchangeRateMemberId("JPY")));

        var north = new ConsolidationEntityMemberVO { EntityMemberId = 7, CurrencyCode = "BRL", ParentCurrencyCode = "USD" };
        features.SetFormulaPerEntityDictionary(new Dictionary<int, ConsolidationEntityMemberVO> { [7] = north });
        Assert.Same(north, features.GetFormulaPerEntityDictionary()[7]);
        // Setting null leaves the getter returning an empty dictionary, not null.
        features.SetFormulaPerEntityDictionary(null);
        Assert.Empty(features.GetFormulaPerEntityDictionary());
    }

    [Fact]
    public void V47_JournalCloneKeepsBothJournalsLines()
    {
        var journal = new JournalVO { Code = 3, Name = "Adjust" };
        journal.Pages.Add("ent");
        var line = new JournalItemVO { Code = 1, Description = "fee", Debit = 10m };
        line.Context["acc"] = 5;
        journal.Items.Add(line);

        // Clone gives the copy its own Items list, and the copied line's Parent points at that
        // list while the original keeps its own.
        var clone = journal.Clone();
        var copy = clone.GetJournalItem(1);

        Assert.Equal((1, 1), (journal.Items.Count, clone.Items.Count));
        Assert.Same(journal.Items, line.Parent);
        Assert.Same(clone.Items, copy.Parent);
        // The clone starts equal to the original.
        Assert.True(line.IsEqual(copy));
        copy.Context["ent"] = 7;
        // An extra context key makes the lines unequal whichever side IsEqual is called on.
        Assert.Equal((false, false), (line.IsEqual(copy), copy.IsEqual(line)));
        copy.Context.Remove("ent");
        copy.Context["acc"] = 6;
        // A changed value under an existing key also makes them unequal.
        Assert.False(line.IsEqual(copy));
        Assert.Equal(new[] { "ent" }, clone.Pages);
        var sent = Cubes.DataContractCopy(journal);
        // The copy made by DataContractCopy still links its line to its own Items list and keeps
        // the Debit.
        Assert.Same(sent.Items, sent.GetJournalItem(1).Parent);
        Assert.Equal(10m, sent.GetJournalItem(1).Debit);
    }
}

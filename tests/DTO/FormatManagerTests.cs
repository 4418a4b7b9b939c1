/*
 * Checks FormatManagerDTO against the Formats fixture. It looks up format values for a member by
 * unique id or by a bracketed id carrying its cube id, filtered by context type and subtypes. It
 * also tests whether a member or a dimension has a format, and lists the keys a context produces.
 */
using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using Xunit;
using static MelveRo.Tests.VO.Cubes;

namespace MelveRo.Tests.DTO;

public class FormatManagerTests
{
    [Fact]
    public void D2_FormatForAMemberByUniqueIdIdAndContext()
    {
        var (cube, account, members, format, byColor) = Formats();
        var manager = new FormatManagerDTO(cube, format);
        var sales = new FormTableDimensionMemberDTO { Id = members["Sales"].GenerateUniqueId(account), CubeId = "4" };
        // This id names another dimension but ends in Sales' cube id, and it still finds the bold
        // format through CubeId 4.
        var salesById = new FormTableDimensionMemberDTO { Id = "[Other].[Other].&[4]", CubeId = "4" };
        var rent = new FormTableDimensionMemberDTO { Id = members["Rent"].GenerateUniqueId(account), CubeId = "6" };

        Assert.Equal("true", manager.GetFormat("acc", sales, MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Bold));
        Assert.Equal("true", manager.GetFormat("acc", salesById, MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Bold));
        Assert.Null(manager.GetFormat("acc", rent, MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Bold));
        // Rent has no Bold, but with Italic and BackgroundColor asked for it yields red.
        Assert.Equal("red", manager.GetFormat("acc", rent, MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Italic, MultiFormSourceFormatContextItemSubType.BackgroundColor));
        // GetFormatAsInt returns the stored value as a number.
        Assert.Equal(12, manager.GetFormatAsInt("acc", rent, MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.FontSize));
        Assert.Null(manager.GetFormat("acc", sales, MultiFormSourceFormatContextItemType.Header));
        // HasFormat takes a form member built from the dimension and member, so Sales has Bold and
        // Revenue does not.
        Assert.True(manager.HasFormat(FormTableDimensionMemberVO.Create(account, members["Sales"]), MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Bold));
        Assert.False(manager.HasFormat(FormTableDimensionMemberVO.Create(account, members["Revenue"]), MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Bold));
        Assert.True(manager.ContainsFormat("acc", MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Italic, MultiFormSourceFormatContextItemSubType.Bold));
        Assert.False(manager.ContainsFormat("tim", MultiFormSourceFormatContextItemType.Value));
        // CreateKeys gives blue then red for the account context and the fixture's colour
        // grouping.
        Assert.Equal(new[] { "blue", "red" }, manager.CreateKeys(cube, format.Contexts.GetContext("acc"), byColor));
    }
}

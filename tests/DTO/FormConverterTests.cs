/*
 * Checks FormConverter's JSON for forms. With false as the second argument, the nested Forms
 * collection is written as null and left on the form. The default call writes MembersCalculated as
 * null and empties the form's own Forms, while name, description and filter columns still
 * round-trip.
 */
using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using FormVO = Torvadex.Torvadex.VO.Forms.FormVO;
using Xunit;

namespace MelveRo.Tests.DTO;

public class FormConverterTests
{
    [Fact]
    public void D7_FormJsonLeavesOutNestedCollections()
    {
        var form = new FormVO { Name = "Budget", Description = "Yearly" };
        form.Columns.Add(new FormFilterVO { DimensionId = "acc" });
        form.Forms = new FormCollectionVO(form);
        form.MembersCalculated = new MemberCalculatedCollectionVO();

        var kept = FormConverter.Serialize(form, false);
        Assert.Contains("\"Forms\":null", kept);
        Assert.NotNull(form.Forms);

        var json = FormConverter.Serialize(form);
        var back = FormConverter.Deserialize(json);

        Assert.Empty(form.Forms);
        Assert.Equal(("Budget", "Yearly", "acc"), (back.Name, back.Description, back.Columns[0].DimensionId));
        Assert.Contains("\"MembersCalculated\":null", json);
    }
}

/*
 * Tests the data-form filter model: conversion between the DTO filter and the core filter in both
 * directions, deep copies, comparison, and page ids. Filter() builds a new sample on each call, so
 * a test can change one copy and still compare it against an untouched one. D3 covers the
 * conversions, including null inputs and null entries; D4 covers Clone, IsEqual, splitting one
 * filter into one filter per designer, and how page ids are built.
 */
using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO;
using Xunit;
using Dto = MelveRo.Model.DTO.DataFormDTO;
using Vo = Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Tests.DTO;

public class DataFormFilterTests
{
    /// <summary>
    /// One member, one attribute with two values, and two designers: one dropdown tree hidden
    /// behind the attribute "color", and one plain data selector.
    /// </summary>
    static Dto.FormFilterVO Filter()
    {
        var filter = new Dto.FormFilterVO { DimensionId = "acc", HierarchyCode = 2, DesignType = Vo.FormFilterType.WebDataSelector };
        filter.Members.Add(new Dto.FormFilterMemberVO { MemberId = "4", Aggregation = Vo.MemberRelationship.ChildrenInc, ParameterValue = "p" });
        filter.Attributes.Add(new Dto.FormFilterAttributeVO { AttributeId = "color", Values = new List<string> { "red", "blue" } });
        filter.DesignFilters.Add(new Dto.FormFilterDesignVO { DesignType = Vo.FormFilterType.WebDropDownTree, DesignTypeHiddenType = WebDataSelectorDimensionFieldType.Attribute, DesignTypeHiddenSubType = "color" });
        filter.DesignFilters.Add(new Dto.FormFilterDesignVO { DesignType = Vo.FormFilterType.WebDataSelector });
        return filter;
    }

    [Fact]
    public void D3_FiltersCrossToTheCoreModelAndBack()
    {
        // The round trip must give a filter equal to a fresh sample, so no field may be lost in
        // either direction.
        var core = Dto.FormFilterVO.To(Filter());
        var back = Dto.FormFilterVO.From(core);

        Assert.Equal(("acc", 2, Vo.MemberRelationship.ChildrenInc, "blue"), (core.DimensionId, core.HierarchyCode, core.Members[0].Aggregation, core.Attributes[0].Values[1]));
        // The core filter's page id is just the dimension id.
        Assert.Equal((WebDataSelectorDimensionFieldType.Attribute, "acc"), (core.DesignFilters[0].DesignTypeHiddenType, core.PageId));
        Assert.True(back.IsEqual(Filter()));
        Assert.Null(Dto.FormFilterVO.To(null));

        var dto = new FormFilterDTO { DimensionId = "acc", Members = { new FormFilterMemberDTO { MemberId = "4", HierarchyCode = 1, Relationship = Vo.MemberRelationship.Descendants } } };
        var converted = Assert.Single(FormFilterDTO.ConvertToTorvadexFormFiltersVO(new List<FormFilterDTO> { dto }));
        Assert.Equal(("4", 1, Vo.MemberRelationship.Descendants), (converted.Members[0].MemberId, converted.Members[0].HierarchyCode, converted.Members[0].Aggregation));
        Assert.Equal(Vo.MemberRelationship.Descendants, FormFilterMemberDTO.ConvertToTorvadexFormFilterMembersVO(dto.Members)[0].Aggregation);

        var attribute = new FormFilterAttributeDTO { AttributeId = "color", Values = { "red" } };
        // The null entry is dropped, so only one attribute comes out.
        var attributes = FormFilterAttributeDTO.ConvertToFormFilterAttributesTorvadexVO(new List<FormFilterAttributeDTO> { attribute, null });
        Assert.Equal(("color", "red"), (Assert.Single(attributes).AttributeId, attributes[0].Values[0]));
        // The converted attribute gets its own values list, so editing one does not change the
        // other.
        Assert.NotSame(attribute.Values, attributes[0].Values);
        Assert.Single(FormFilterAttributeDTO.ConvertToFormFilterAttributesVO(new List<FormFilterAttributeDTO> { attribute, null }));
    }

    [Fact]
    public void D4_FilterCopiesCompareAndSplitByDesigner()
    {
        var filter = Filter();
        // Clone is deep: changing a value in the clone's attribute list leaves the original
        // unchanged.
        var clone = filter.Clone();
        Assert.True(clone.IsEqual(filter));
        clone.Attributes[0].Values[0] = "green";
        Assert.False(clone.IsEqual(filter));
        Assert.Equal("red", filter.Attributes[0].Values[0]);

        // Splitting gives one filter per designer, in designer order.
        var split = filter.CreateFiltersFromDesigners();
        Assert.Equal(2, split.Count);
        // The plain designer's filter gets the Id hidden type.
        Assert.Equal(("color", WebDataSelectorDimensionFieldType.Id), (split[0].DesignTypeHiddenSubType, split[1].DesignTypeHiddenType));
        Assert.Equal(Vo.FormFilterType.WebDropDownTree, split[0].DesignType);
        // An attribute designer's page id joins the dimension id and the subtype with a bar; the
        // plain one uses the dimension id alone.
        Assert.Equal(("acc|color", "acc"), (split[0].PageId, split[1].PageId));
        // An explicit PageId survives Clone, and a parameter code gives the dimension id, the word
        // Parameter and the code, joined with bars.
        Assert.Equal("page", new Dto.FormFilterVO { DimensionId = "acc", PageId = "page" }.Clone().PageId);
        Assert.Equal("acc|Parameter|7", new Dto.FormFilterVO { DimensionId = "acc", ParameterCode = 7 }.PageId);
        // Without a dimension id, the page id is empty.
        Assert.Equal("", Dto.FormFilterVO.GetPageId(null, WebDataSelectorDimensionFieldType.Attribute, "x"));
        Assert.Equal((true, false, true), (filter.HasMember, filter.HasAttribute, filter.HasParameter));

        var design = filter.DesignFilters[0];
        var designCopy = design.Clone();
        Assert.True(design.Equals(designCopy));
        designCopy.FilterView = false;
        Assert.False(design.Equals(designCopy));
        // Passing false makes the FilterView difference not count.
        Assert.True(design.Equals(designCopy, false));
        Assert.Equal("acc|color", design.GetPageId("acc"));
    }
}

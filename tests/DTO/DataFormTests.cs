/*
 * Tests the data-form model: conversion from the DTO form to the form VO, to the core form and
 * back, plus deep copies and the unique data-table code. Form() builds a new form on each call,
 * with one table-backed column, one dimension-filter column and one page with an order. The tests
 * check the serialized column list and the conversion of column widths between the two unit
 * systems.
 */
using MelveRo.Model.DTO.DataFormDTO;
using DataLoadColumnDataType = Torvadex.Torvadex.VO.DataLoad.DataLoadColumnDataType;
using Xunit;
using Vo = Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Tests.DTO;

public class DataFormTests
{
    static DataFormDTO Form()
    {
        var form = new DataFormDTO { Code = 11, DataTableCode = 9, ApplicationCode = 4, Name = "Prices", Rules = new List<DataFormRuleVO> { new() { Name = "positive", Expression = "[Amount] > 0" } }, FormatGroups = new List<int> { 2 } };
        form.Columns.Add(new DataFormFilterDTO { Code = "c1", Caption = "Amount", ColumnWidth = 211, FilterColumns = new List<string> { "Year" }, DataTableColumn = new DataTableColumnVO { Code = 3, Name = "Amount", ColumnName = "amount", DataType = DataLoadColumnDataType.Decimal } });
        form.Columns.Add(new DataFormFilterDTO { Code = "c2", Caption = "Account", FilterDimension = new FormFilterVO { DimensionId = "acc" } });
        form.Pages.Add(new DataFormFilterDTO { Code = "p1", Orders = new List<DataFormFilterDTO> { new() { Code = "o1" } } });
        return form;
    }

    [Fact]
    public void D5_DataFormsCrossToTheCoreModelAndBack()
    {
        // SerializedColumns lists only columns backed by a table column, as the column code and
        // the table column name joined with "#". The DTO width 211 becomes 31 units, and Width
        // reads back as 217.
        var vo = DataFormVO.From(Form());
        Assert.Equal(("c1#amount", 31, 217, "Amount"), (vo.SerializedColumns, vo.Columns[0].ColumnWidth, vo.Columns[0].Width, vo.Columns[0].DisplayName));
        Assert.Equal(("o1", true, "positive"), (vo.Pages[0].Orders[0].Code, vo.Columns[1].IsFilterForDimension, vo.Rules[0].Name));

        var core = DataFormVO.To(vo);
        Assert.Equal((11, "amount", "acc", "[Amount] > 0"), (core.Code, core.Columns[0].DataTableColumn.ColumnName, core.Columns[1].FilterDimension.DimensionId, core.Rules[0].Expression));
        var back = DataFormVO.From(core);
        // The table column's DataTableCode is filled from the form's code, since the column itself
        // had none.
        Assert.Equal((9, DataLoadColumnDataType.Decimal, "c1#amount"), (back.Columns[0].DataTableColumn.DataTableCode, back.Columns[0].DataTableColumn.DataType, back.SerializedColumns));
        Assert.Equal(new[] { 2 }, back.FormatGroups);
        Assert.True(back.Columns.Contains("c2"));
        // A null core form converts to null.
        Assert.Null(DataFormVO.From((Vo.DataFormVO)null));

        // 210 maps to exactly 30 units and 0 to 0; a negative ColumnWidth reads back as the
        // default Width of 210.
        Assert.Equal((0, 30, 210), (DataFormFilterVO.WidthToColumnWidth(0), DataFormFilterVO.WidthToColumnWidth(210), new DataFormFilterVO { ColumnWidth = -1 }.Width));
        var edit = CreateOrEditDataFormDTO.From(Form());
        Assert.Equal(("9", "Prices"), (edit.UniqueDataTableCode, edit.Name));
    }

    [Fact]
    public void D6_DataFormCopiesAndTableKeys()
    {
        var form = Form();
        // Clone is deep: the filter columns, the table column and the rules of the copy are edited
        // without touching the original.
        var copy = form.Clone();
        copy.Columns[0].FilterColumns.Add("Month");
        copy.Columns[0].DataTableColumn.Name = "Price";
        copy.Rules[0].Name = "other";
        Assert.Equal(new[] { "Year" }, form.Columns[0].FilterColumns);
        Assert.Equal(("Amount", "positive"), (form.Columns[0].DataTableColumn.Name, form.Rules[0].Name));
        // A null Orders list stays null in the copy.
        Assert.Null(new DataFormDTO().Clone().Orders);
        Assert.Equal("9", form.GetUniqueDataTableCode());
        form.DimensionID = "acc";
        // With a dimension set, the unique code is the application code and the dimension id
        // joined by a bar instead of the table code.
        Assert.Equal("4|acc", form.GetUniqueDataTableCode());

        var vo = DataFormVO.From(Form());
        var voCopy = vo.Clone(false);
        Assert.Equal(("c1", "o1", "positive"), (voCopy.Columns[0].Code, voCopy.Pages[0].Orders[0].Code, voCopy.Rules[0].Name));
        Assert.Equal(new[] { 2 }, DataFormVO.To(voCopy).FormatGroups);
        // Clone(false) still gives the copy its own lists.
        Assert.NotSame(vo.FormatGroups, voCopy.FormatGroups);
        Assert.NotSame(vo.Columns[0].FilterColumns, voCopy.Columns[0].FilterColumns);
        Assert.Equal("9", vo.GetUniqueDataTableId());
        vo.Columns.RemoveAt(0);
        // Once the only table-backed column is removed, rebuilding the serialized list gives an
        // empty string.
        vo.UpdateSerializedColumns();
        Assert.Equal("", vo.SerializedColumns);
    }
}

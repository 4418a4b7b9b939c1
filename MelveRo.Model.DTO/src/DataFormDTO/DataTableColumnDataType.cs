// The column data type of a data table is Torvadex.Torvadex.VO's DataLoadColumnDataType, the same enum.
global using DataTableColumnDataType = Torvadex.Torvadex.VO.DataLoad.DataLoadColumnDataType;

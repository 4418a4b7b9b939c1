// The column data type of a data table is 005's DataLoadColumnDataType, the same enum.
global using DataTableColumnDataType = Torvadex.Torvadex.VO.DataLoad.DataLoadColumnDataType;

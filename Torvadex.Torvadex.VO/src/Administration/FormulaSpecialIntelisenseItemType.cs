/*
 * Numbers each special-formula Intelisense item kind explicitly from 0 to 27, so moving a member
 * in the list never changes its value.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialIntelisenseItemType {
		Unknown = 0,
		MemberAccount = 1,
		Member = 2,
		MemberScope = 3,
		Dimension = 4,
		Hierarchy = 5,
		DimensionProperty = 6,
		Function = 7,
		/// <summary>
		/// Every Search kind has a number of 8 or more, separate from any plain kind of the same
		/// name; for example Function is 7 while SearchFunction is 12.
		/// </summary>
		SearchMemberAccount = 8,
		SearchMember = 9,
		SearchDimension = 10,
		SearchHierarchy = 11,
		SearchFunction = 12,
		SearchFunctionOutput = 13,
		DataLoadParameter = 14,
		DataTable = 15,
		DataTableColumn = 16,
		DataTableColumnValue = 17,
		DataTableRowID = 18,
		InstanceParameter = 19,
		SearchApplication = 20,
		SearchDataTable = 21,
		SearchDataTableForFormula = 22,
		SearchDataTableColumn = 23,
		SearchInstanceParameter = 24,
		SearchDataLoadParameter = 25,
		Parameter = 26,
		SearchParameter = 27
	}
}

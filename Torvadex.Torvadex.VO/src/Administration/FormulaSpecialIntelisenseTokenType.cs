/*
 * Numbers the Intelisense token kinds by position, starting with Dimension at 0. Inserting a
 * member therefore shifts every later value; for example, ApplicationDimensionMember is 30.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaSpecialIntelisenseTokenType {
		Dimension = 0,
		DimensionProperty,
		MemberAccount,
		Member,
		MultiMember,
		Equal,
		BlockStart,
		BlockEnd,
		Operator,
		Function,
		FunctionOutput,
		Comparator,
		Conditional,
		List,
		DimensionLevel,
		DimensionAttributeValue,
		Hierarchy,
		DataTable,
		DataTableColumn,
		DataTableRow,
		DataTableRowID,
		DataTableColumnValue,
		InstanceParameter,
		Application,
		DataLoadParameter,
		LogicalOperator,
		ResponsiblePosition,
		Parameter,
		DimensionAndAttribute,
		DataTableOnly,
		ApplicationDimensionMember
	}
}

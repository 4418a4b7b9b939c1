/*
 * Parameter kinds with explicit numbers 0 to 15, with Member as the zero default. Responsible at 6
 * and Responsibles at 7 are distinct values.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowProcessParameterType {
		Member = 0,
		DataTableRow = 1,
		Text = 2,
		Integer = 3,
		Decimal = 4,
		Date = 5,
		Responsible = 6,
		Responsibles = 7,
		Name = 8,
		Action = 9,
		Boolean = 10,
		File = 11,
		FileName = 12,
		ListOfMembers = 13,
		Numeric = 14,
		List = 15
	}
}

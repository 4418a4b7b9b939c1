/*
 * Formula kinds numbered 0 to 5, with None as the zero default.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public enum FormulaType {
		None = 0,
		CUBE = 1,
		MEMBER = 2,
		SPECIAL = 3,
		Form = 4,
		InMemory = 5
	}
}

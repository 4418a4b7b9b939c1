/*
 * Formula-calculated cell modes None 0, Account 1 and Full 2.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormTableCellCalculatedByFormulasType {
		None = 0,
		Account = 1,
		Full = 2
	}
}

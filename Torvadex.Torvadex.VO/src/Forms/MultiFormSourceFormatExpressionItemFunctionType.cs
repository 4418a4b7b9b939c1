/*
 * Expression functions IsNull 0, Culture 1, Attribute 2 and DataTable 3.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MultiFormSourceFormatExpressionItemFunctionType {
		IsNull = 0,
		Culture,
		Attribute,
		DataTable
	}
}

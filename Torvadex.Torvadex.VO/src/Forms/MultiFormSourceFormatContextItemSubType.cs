/*
 * Format sub-kinds with Undefined at 0 and Font pinned at 3. Values 1 and 2 have no member, and
 * the rest count up from BackgroundColor at 4 to Level at 22.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MultiFormSourceFormatContextItemSubType {
		Undefined = default(int),
		Font = 3,
		BackgroundColor,
		ForegroundColor,
		Italic,
		Bold,
		Mask,
		BorderColor,
		Before,
		After,
		FontSize,
		BorderColorLeft,
		BorderColorRight,
		BorderColorTop,
		BorderColorBottom,
		Name,
		OrderByAsc,
		OrderByDesc,
		Indent,
		Input,
		Level
	}
}

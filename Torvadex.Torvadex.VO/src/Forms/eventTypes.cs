/*
 * Form event kinds numbered 1 to 5; zero names no member.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum eventTypes {
		OPEN = 1,
		CLOSE = 2,
		READ = 3,
		UPDATE = 4,
		BUTTONCLICK = 5
	}
}

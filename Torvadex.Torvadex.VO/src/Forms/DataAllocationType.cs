/*
 * Allocation kinds counted by position from Proportional at 0 to Copy at 5.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum DataAllocationType
	{
		Proportional = 0
		,Related
		,Evenly
		,Fill
		,Custom
		,Copy
	}
}

/*
 * Tab kinds stored as a byte, with Report at 0, WhatIf at 1 and Map at 2.
 */
namespace Torvadex.Torvadex.VO.Monitoring {
	public enum UserTabType : byte {
		Report = 0,
		WhatIf = 1,
		Map = 2
	}
}

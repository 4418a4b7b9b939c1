/*
 * Contract with a single check: given a DimensionVO, it answers with a bool whether that dimension
 * must be used.
 */
namespace Torvadex.Torvadex.VO.Administration {
	public interface IFormulaSpecialBlockJoin {

		bool MustUseDimension(
			DimensionVO dimension
		);
	}
}

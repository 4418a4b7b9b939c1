/*
 * Relationship kinds marked Serializable, with NORMAL at 1 and REVERSE following at 2; zero names
 * neither.
 */
namespace Torvadex.Torvadex.VO.Forms {
	[System.Serializable()]
	public enum FormDimensionRelationshipType {
		NORMAL = 1,
		REVERSE
	}
}

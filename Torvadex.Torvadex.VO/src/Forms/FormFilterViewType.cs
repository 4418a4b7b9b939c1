/*
 * Filter views Hierarchy 0, HierarchyNivel 1 and WithoutHierarchy 2.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormFilterViewType {
		Hierarchy = 0,
		HierarchyNivel = 1,
		WithoutHierarchy = 2
	}
}

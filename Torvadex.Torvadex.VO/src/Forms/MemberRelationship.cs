/*
 * Member relationship selectors with explicit numbers 0 to 28. The kinds from 1 to 10 come in
 * pairs, each plain kind followed by its Inc variant one higher, for example Descendants at 1 and
 * DescendantsInc at 2.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum MemberRelationship {
		Member = 0,
		Descendants = 1,
		DescendantsInc = 2,
		Ancestors = 3,
		AncestorsInc = 4,
		SameLevel = 5,
		SameLevelInc = 6,
		Parent = 7,
		ParentInc = 8,
		Children = 9,
		ChildrenInc = 10,
		DescendantsLeaves = 11,
		AllMembers = 12,
		AllMemberName = 13,
		DataMember = 14,
		ChildrenDataMember = 15,
		DescendantsDataMemberInc = 16,
		DenyMember = 17,
		DenyDataMember = 18,
		/// <summary>
		/// Values 19 to 28 form Previous and Next pairs, with each Next one above its Previous; for
		/// example, PreviousRoot is 23 and NextRoot is 24.
		/// </summary>
		Previous = 19,
		Next = 20,
		PreviousParent = 21,
		NextParent = 22,
		PreviousRoot = 23,
		NextRoot = 24,
		PreviousMembersSameRoot = 25,
		NextMembersSameRoot = 26,
		PreviousMembersRootCount = 27,
		NextMembersRootCount = 28
	}
}

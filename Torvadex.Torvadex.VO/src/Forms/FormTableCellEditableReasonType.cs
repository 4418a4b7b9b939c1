/*
 * Cell editability results with explicit numbers 0 to 20, so declaration order never changes a
 * value. Unknown is 0 and the default, and Editable is 1.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormTableCellEditableReasonType {
		Unknown = 0,
		Editable = 1,
		/// <summary>
		/// Each value from 2 to 20 names one specific not-editable reason, so Editable at 1 is the
		/// only value whose name marks a cell as editable.
		/// </summary>
		NotEditableFormTableRestrictionHasMoreThanOneMemberInFilter = 2,
		NotEditableFormTableRestrictionDimensionMemberHasChildren = 3,
		NotEditableFormTableIsConfiguratedToNotSaveInNonLeafMembers = 4,
		NotEditableFormTablePageDimensionMemberHasChildren = 5,
		NotEditableUserDontHavePermissionWriteInForm = 6,
		NotEditableFormTableRowIsConfiguratedToNotSaveInNonLeafMembers = 7,
		NotEditableFormTableRowDimensionMemberHasChildren = 8,
		NotEditableFormTableColumnIsConfiguratedToNotSaveInNonLeafMembers = 9,
		NotEditableFormTableColumnDimensionMemberHasChildren = 10,
		NotEditableUserCanotWriteInRealizedScenario = 11,
		NotEditableFormTableCellCalculatedByFormula = 12,
		NotEditableWorkflowStateNotValidForEdition = 13,
		NotEditableUserDontHaveRolePermission = 14,
	    NotEditableUserDontHaveDimensionRelationshipPermissionInForm = 15,
		NotEditableFormTableCellCalculatedByDataLink = 16,
		NotEditableEmployeeTransferred = 17,
		NotEditableCalculatedMember = 18,
		NotEditableUserCanotWriteInClosedScenario = 19,
		NotEditableFormReadOnly = 20
	}
}

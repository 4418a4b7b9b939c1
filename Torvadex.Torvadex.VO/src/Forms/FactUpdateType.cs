/*
 * Fact update sources counted by position from Unknown at 0 to CopyData at 15. Inserting a member
 * shifts every later value.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FactUpdateType {
		Unknown = 0,
		Form,
		SpecialFormulaInsert,
		SpecialFormulaDelete,
		FormFormulaInsert,
		FormFormulaDelete,
		DataLoad,
		Simulation,
		ScenarioType,
		ScenarioCopy,
		Journal,
		DataUnload,
		DataLink,
		EraseData,
		CalculatedMember,
		CopyData
	}
}

/*
 * Task kinds numbered by position from Undefined, which is default(int) or 0, so Form is 1 and
 * DataLoadGateway is 20. DataLoadRest is set to 22, which leaves 21 without a member.
 */
namespace Torvadex.Torvadex.VO.BPM {
	public enum WorkflowProcessItemTaskType {
		Undefined = default(int),
		Form,
		Report,
		SqlServerJob,
		Formula,
		Url,
		DataLink,
		DataLoad,
		DataForm,
		Expression,
		Email,
		SqlServerJobManual,
		DataLoadAutomatic,
		FormulaAutomatic,
		DataLinkAutomatic,
		UrlAutomatic,
		ScenarioTypes,
		PublishCube,
		ReloadMembers,
		SqlStatement,
		DataLoadGateway,
		DataLoadRest = 22
	}
}

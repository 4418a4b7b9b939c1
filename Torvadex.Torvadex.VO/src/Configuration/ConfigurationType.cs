/*
 * Configuration setting keys with explicit numbers 0 to 10. The four ReceiveAlertEmail variants
 * take 7 through 10.
 */
namespace Torvadex.Torvadex.VO.Configuration {
	public enum ConfigurationType {
		HomePage = 0,
		ItensToShowOnHome = 1,
		ShowScenario = 2,
		ShowEntity = 3,
		Theme = 4,
		Culture = 5,
		UXTheme = 6,
		ReceiveAlertEmail = 7,
		ReceiveAlertEmailScenario = 8,
		ReceiveAlertEmailTask = 9,
		ReceiveAlertEmailTaskStateChange = 10
	}
}

/*
 * Value objects for application configuration: a page that an optional security feature can
 * restrict, and a configuration entry whose code string maps to a ConfigurationType that chooses
 * how its display text is looked up. An entry with a user login counts as a per-user setting, and
 * one without a login counts as application-wide.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Torvadex.Torvadex.Resources;
using Torvadex.Torvadex.VO.Security;

namespace Torvadex.Torvadex.VO.Configuration
{
	#region ConfigurationPageVO

	[Serializable()]
	[DataContract()]
	public class ConfigurationPageVO
	{
		[DataMember] public String Code { get; set; }
		[DataMember] public String PageURL { get; set; }
		[DataMember] public FeatureType? SecurityFeature { get; set; }

		public ConfigurationPageVO()
		{
			//Defaults
			this.SecurityFeature = null;
		}

		public String GetPageResourceName()
		{
			// Exact, case-sensitive match: "Home" uses getWord, "Dashboard" uses getText, and
			// every other code has no resource name.
			if (this.Code == "Home") return Message.getWord("Home");
			if (this.Code == "Dashboard") return Message.getText("Dashboard");
			return String.Empty;
		}

		public Boolean HasUserAccessToPage(UserVO user)
		{
			// A page without a security feature is open to every user; otherwise access depends on
			// the user's CanAccessFeature result.
			if (!this.SecurityFeature.HasValue) return true;
			return user.CanAccessFeature(this.SecurityFeature.Value);
		}
	}

	#endregion
	#region Configuration

	[Serializable()]
	[DataContract()]
	public class ConfigurationVO
	{
		[DataMember] public String Code { get; set; }
		[DataMember] public String Value { get; set; }
		[DataMember] public String UserLogin { get; set; }
		[DataMember] public ConfigurationPageVO Page { get; set; }

		#region Utilities

		/// <summary>
		/// XmlIgnore keeps these computed properties out of XML serialization, since they derive
		/// from Code, Value and UserLogin.
		/// </summary>
		[XmlIgnore()]
		public Boolean IsUserConfiguration
		{
			get { return !String.IsNullOrEmpty(this.UserLogin); }
		}

		[XmlIgnore()]
		public Boolean HasValue
		{
			get { return !String.IsNullOrEmpty(this.Value); }
		}

		[XmlIgnore()]
		public String ShowText
		{
			get
			{
				// Culture is looked up with getWord and the other types with getText, each time
				// using Code as the key. Unknown codes map to HomePage, so Code "Foo" still yields
				// Message.getText("Foo").
				switch (this.GetTypeFromCode())
				{
					case ConfigurationType.Culture: return Message.getWord(this.Code);
					case ConfigurationType.HomePage: return Message.getText(this.Code);
					case ConfigurationType.ItensToShowOnHome: return Message.getText(this.Code);
					case ConfigurationType.ShowScenario: return Message.getText(this.Code);
					case ConfigurationType.ShowEntity: return Message.getText(this.Code);
					case ConfigurationType.Theme: return Message.getText(this.Code);
					case ConfigurationType.UXTheme: return Message.getText(this.Code);
					case ConfigurationType.ReceiveAlertEmail: return Message.getText(this.Code);
					case ConfigurationType.ReceiveAlertEmailScenario: return Message.getText(this.Code);
					case ConfigurationType.ReceiveAlertEmailTask: return Message.getText(this.Code);
					case ConfigurationType.ReceiveAlertEmailTaskStateChange: return Message.getText(this.Code);
				}
				return String.Empty;
			}
		}

		#endregion

		public ConfigurationVO()
		{
		}

		public ConfigurationType GetTypeFromCode()
		{
			return this.GetTypeFromCode(this.Code);
		}

		public ConfigurationType GetTypeFromCode(String code)
		{
			// A switch on a string compares ordinally and case-sensitively, so "culture" does not
			// match and falls through to the default below.
			switch (code)
			{
				//IDIOMA
				case "Culture": return ConfigurationType.Culture;
				case "HomePage": return ConfigurationType.HomePage;
				case "ItensToShowOnHome": return ConfigurationType.ItensToShowOnHome;
				case "ShowScenario": return ConfigurationType.ShowScenario;
				case "ShowEntity": return ConfigurationType.ShowEntity;
				case "Theme": return ConfigurationType.Theme;
				case "UXTheme": return ConfigurationType.UXTheme;
				case "ReceiveAlertEmail": return ConfigurationType.ReceiveAlertEmail;
				case "ReceiveAlertEmailScenario": return ConfigurationType.ReceiveAlertEmailScenario;
				case "ReceiveAlertEmailTask": return ConfigurationType.ReceiveAlertEmailTask;
				case "ReceiveAlertEmailTaskStateChange": return ConfigurationType.ReceiveAlertEmailTaskStateChange;
			}

			// Codes not listed above, null included, are treated as HomePage.
			return ConfigurationType.HomePage;
		}
	}

	#endregion
}

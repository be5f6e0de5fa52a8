namespace Jalnotec.Admin.SystemSettings
{
	using Jalnotec.Core.SystemSetting;
	using Jalnotec.Core.SystemSetting.Groups;

	[SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Admin Translation Settings", Description = "", SortOrder = 10)]
	public class AdminTranslationSettings : BaseSettingsGroup
	{
		/// <summary>
		/// Defaults to enUS when unset. Choices come from the available languages, and editing is
		/// restricted to BRARETIA_System.
		/// </summary>
		[SettingsField(DisplayName = "Language", Description = "Determines the language used to render admin")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
		[PossibleValuesForAvailableLanguages]
		public virtual string LanguageCode => this.GetValue("enUS", "LanguageCode");

		/// <summary>
		/// Off by default; editing is restricted to BRARETIA_System.
		/// </summary>
		[SettingsField(DisplayName = "Enable Debug Mode", Description = "If True, will include text (TS:) as a pre-fix for all the admin console and cms labels which exist.", ControlType = SystemSettingControlType.Checkbox, SortOrder = 1)]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
		public virtual bool EnableDebugMode => this.GetValue(false, "EnableDebugMode");

		/// <summary>
		/// Global and empty by default, stored as one multi-select string; editing is restricted to
		/// BRARETIA_System.
		/// </summary>
		[SettingsField(DisplayName = "Assign AC Languages", Description = "Assign what languages can be displayed in the admin console." +
		                                                                  "Assigning more than one language will prompt admin console user to select a language upon sign-in." +
		                                                                  " User can change their language in the user account menu.", IsGlobal = true, ControlType = SystemSettingControlType.MultiSelect, SortOrder = 2)]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
		[PossibleLanguagesToBeAssignedValues]
		public virtual string AssignACLanguages => this.GetValue(string.Empty, "AssignACLanguages");
	}
}

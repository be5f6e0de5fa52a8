/*
 * Declares the analytics settings group, whose three Google tracking properties each read their
 * stored value through GetValue and pass a default for it.
 */
namespace Jalnotec.ContentLibrary.SystemSettings
{
	using Jalnotec.Core.SystemSetting;
	using Jalnotec.Core.SystemSetting.Groups;

	/// <summary>
	/// Sort order 1 places this group within the SystemSettings primary group.
	/// </summary>
	[SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Analytics", Description = "", SortOrder = 1)]
	public class AnalyticsSettings : BaseSettingsGroup
	{
		/// <summary>
		/// Passes None as the default, and the enum's members are offered as the allowed values.
		/// </summary>
		[SettingsField(DisplayName = "Google Tracking Type", Description = "Determines if Google Tag Manager, Google Analytics or neither is used.", IsGlobal = false)]
		[PossibleValuesForEnum(typeof(GoogleTrackingTypes))]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new [] { "BRARETIA_System", "BRARETIA_Implementer" })]
		public virtual GoogleTrackingTypes GoogleTrackingType => this.GetValue<GoogleTrackingTypes>(GoogleTrackingTypes.None);

		/// <summary>
		/// Uses a multiple-value control but exposes one string, with an empty string passed as the
		/// default.
		/// </summary>
		[SettingsField(DisplayName = "Google Tracked Domains", Description = "A list of domain names that Google Tracking is enabled for. While this could be for any account it is normally set for Jalnotec Analytics purposes. Please make sure to include the fully qualified domain - this includes anything between https:// and the next / - for example www.mydomain.com", IsGlobal = false, ControlType = SystemSettingControlType.MultipleValue)]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
		public virtual string GoogleTrackedDomains => this.GetValue(string.Empty);
		
		/// <summary>
		/// Uses the same two allowed roles as the other fields and an empty-string default.
		/// </summary>
		[SettingsField(DisplayName = "Google Tracking Account ID", Description = "The Google tracking account ID.", IsGlobal = false)]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new [] { "BRARETIA_System", "BRARETIA_Implementer" })]
		public virtual string GoogleTrackingAccountId => this.GetValue(string.Empty);
	}
}

namespace Jalnotec.Cart.SystemSettings
{
	using Jalnotec.Core.SystemSetting;
	using Jalnotec.Core.SystemSetting.Groups;

	/// <summary>
	/// Admin setting group for cart processing options.
	/// </summary>
	[SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Cart Performance")]
	public class CartPerformanceSettings : BaseSettingsGroup
	{
		/// <summary>
		/// Only the BRARETIA_System role may change this, and the value falls back to V1 when it has not
		/// been set.
		/// </summary>
		[SettingsField(DisplayName = "Cart Version", Description = "Determines which Cart Handler version to use")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
		[PossibleValuesForEnum(typeof(CartHandlerVersion))]
		public virtual CartHandlerVersion CartHandlerVersion => this.GetValue(CartHandlerVersion.V1);
	}
}

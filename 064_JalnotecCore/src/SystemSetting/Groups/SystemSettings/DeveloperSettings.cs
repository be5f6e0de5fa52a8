/*
 * Declares the developer settings group, whose one boolean defaults to false, is stored as
 * "Developer_EnableRetryOnHandlers" and is limited to two roles.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Developer", Description = "", SortOrder = 100)]
    public class DeveloperSettings : BaseSettingsGroup
    {
        [SettingsField(Description = "When enabled, handler chains will be retried if there is a transient error (like a deadlock or connection interruption) during a database query.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool EnableRetryOnHandlers => this.GetValue(false);
    }
}

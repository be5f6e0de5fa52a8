using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using SystemSettingControlType = Jalnotec.Core.SystemSetting.SystemSettingControlType;

namespace Jalnotec.Admin.SystemSettings
{
    /// <summary>
    /// Admin console settings.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "General", Description = "", SortOrder = 0)]
    public class SystemGeneralSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Determines the number of records that will display per page on the list view.
        /// </summary>
        [SettingsField(
            DisplayName = "Admin Console Records Per Page",
            Description = "Determines the number of records that will display per page on the list view.")]
        public virtual int AdminConsoleRecordsPerPage => GetValue(
            30,
            nameof (AdminConsoleRecordsPerPage));

        /// <summary>
        /// Additional extensions (file types) to be added to the list of already approved Media Manager extensions. Extensions should not include a preceding period.
        /// </summary>
        [SettingsField(
            DisplayName = "Additional Media Manager Extensions",
            Description = "Additional extensions (file types) to be added to the list of already approved Media Manager extensions. Extensions should not include a preceding period.",
            ControlType = SystemSettingControlType.MultipleWord)]
        [SettingsFieldAuthorizationRequired(
            AllowedRoles = new[]
            {
                "BRARETIA_System",
                "BRARETIA_Implementer"
            })]
        public virtual string AdditionalCkFinderExtensions => GetValue(
            string.Empty,
            nameof (AdditionalCkFinderExtensions));
    }
}

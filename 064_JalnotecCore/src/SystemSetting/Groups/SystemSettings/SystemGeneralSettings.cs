/*
 * Holds the system-wide general settings: admin console paging, media manager file rules, an
 * obsolete theme switch and the time zone. GetTimeZone turns the stored zone name into a
 * TimeZoneInfo.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    using System;

    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "General", Description = "", SortOrder = 0)]
    public class SystemGeneralSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The description sets limits of 100 records on most pages and 5000 on products. No
        /// MaxValue is declared here.
        /// </summary>
        [SettingsField(DisplayName = "Admin Console Records Per Page", Description = "Determines the number of records that will display per page on the list view. Most admin console pages limit results to 100, except for products, which is limited to 5000.")]
        public virtual int AdminConsoleRecordsPerPage => GetValue(30);

        [SettingsField(DisplayName = "Additional Media Manager Extensions", Description = "Additional extensions (file types) to be added to the list of already approved Media Manager extensions.", ControlType = SystemSettingControlType.MultipleValue)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string AdditionalCkFinderExtensions => GetValue(string.Empty);

        /// <summary>
        /// When false, an upload whose name already exists is saved as filename(1).extension
        /// instead of replacing the file.
        /// </summary>
        [SettingsField(DisplayName = "Overwrite Duplicate Media Manager Files", Description = "When enabled, when uploading files to the Media Manager library, files with names that already exist will be overwritten rather than renamed to filename(1).extension.")]
        public virtual bool OverwriteDuplicateMediaManagerFiles => GetValue(false);

        /// <summary>
        /// ShowObsoleteIfHasValue accompanies Obsolete, which ties the field's display to whether
        /// it holds a value.
        /// </summary>
        [Obsolete("This setting is no longer used.")]
        [ShowObsoleteIfHasValue]
        [SettingsField(DisplayName = "Automatically Apply Themes", Description = "When Yes, then when themes are posted to the Github repository, they will be applied automatically")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool AutomaticallyApplyThemes => GetValue(true);

        /// <summary>
        /// The value is a system time zone id chosen from the PossibleValuesForTimeZone list. The
        /// fallback "UTC" resolves directly.
        /// </summary>
        [SettingsField(DisplayName = "Time Zone Name", Description = "Data that doesn't carry a UTC offset (for example, order dates) is assumed to be in this time zone. Assumed UTC if not set or invalid.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [PossibleValuesForTimeZone]
        public virtual string TimeZoneName => GetValue("UTC");

        /// <summary>
        /// An unknown or invalid id yields UTC instead of throwing, so a mistyped name silently
        /// yields UTC rather than failing the caller.
        /// </summary>
        public TimeZoneInfo GetTimeZone()
        {
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(TimeZoneName);
            }
            catch (Exception ex) when (ex is TimeZoneNotFoundException || ex is InvalidTimeZoneException)
            {
                return TimeZoneInfo.Utc;
            }
        }
    }
}

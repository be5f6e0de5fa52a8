/*
 * Holds the logging settings: message size, retention, debug logging, duplicate suppression and
 * the log display source. The last one reads an app setting when one exists.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    using System;

    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Troubleshooting", Description = "", SortOrder = 6)]
    public class TroubleshootingSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The fallback is 4000, the size limit for a message written to the database.
        /// </summary>
        [SettingsField(DisplayName = "Max Application Log Size", Description = "Controls the size of the message when writing to the database.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int MaxApplicationLogSize => GetValue(4000);

        /// <summary>
        /// Global with MinValue 1, so at least one day of logs is kept.
        /// </summary>
        [SettingsField(DisplayName = "Log Retention Days", Description = "Enter the number of days to retain log data in the system.", IsGlobal = true, MinValue = 1)]
        public virtual int LogRetentionDays => GetValue(14);

        [SettingsField(DisplayName = "Log Debug Messages", Description = "If On, debug messages will be logged.  If Off, debug messages will not be logged.", IsGlobal = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool LogDebugMessages => GetValue(false);

        /// <summary>
        /// Allowed range is 0 to 15 minutes. With the fallback of 1, a duplicate entry within a
        /// minute is held back, and 0 turns that off.
        /// </summary>
        [SettingsField(DisplayName = "Duplicate Log Minutes", Description = "Enter the number of minutes to wait before logging a duplicate entry. Enter 0 to log all entries.", IsGlobal = true, MinValue = 0, MaxValue = 15)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual int DuplicateLogMinutes => GetValue(1);

        /// <summary>
        /// This reads through GetAppSettingValueIfExist with the same "ReadLogsFromDatabase" name
        /// given in the attribute, falling back to true. Changing one name without the other
        /// separates the two.
        /// </summary>
        [Obsolete]
        [UseAppSettingValueIfExist(AppSettingName = "ReadLogsFromDatabase")]
        [SettingsField(DisplayName = "Display Logs From Database", Description = "Displays logs from the database if enabled, and from Elasticsearch if disabled.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool DisplayLogsFromDatabase => GetAppSettingValueIfExist("ReadLogsFromDatabase", true);
    }
}

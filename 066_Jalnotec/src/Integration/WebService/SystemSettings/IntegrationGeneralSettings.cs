/*
 * Declares the General group of Integration settings, sorted first in that group, as virtual
 * read-only properties. Each getter calls the inherited GetValue with a literal of the property's
 * type. The attributes supply the display name, description and control type. Six of the eight
 * properties also limit editing to two system roles. No getter here checks a range.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Integration.WebService.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "Integration", Label = "General", SortOrder = 0)]
    public class IntegrationGeneralSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The list is kept as one text value and returned unparsed; the literal passed to GetValue
        /// is an empty string.
        /// </summary>
        [SettingsField(
            DisplayName = "Computers Allowed for Integration",
            Description =
            "List of machine names that are allowed to call the integration service. If a machine that is not in this list calls the integration service, an email alert is sent to the administrator.",
            ControlType = SystemSettingControlType.Text)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ErpIntegrationServiceAllowedMachines
        {
            get
            {
                return GetValue<string>(string.Empty);
            }
        }

        /// <summary>
        /// The description ties this value to the CPU count minus one, but no MinValue or upper
        /// bound is declared here, unlike the batch size below.
        /// </summary>
        [SettingsField(DisplayName = "Maximum Threads for Refreshes", Description = "Number of threads to use to process refreshes for JobPostprocessorFieldMap. This should never exceed number of CPUs-1 and the more threads in general the faster the processing.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int RefreshNumberOfThreads
        {
            get
            {
                return GetValue<int>(1);
            }
        }

        /// <summary>
        /// MinValue declares 1 as the smallest batch size, and IsGlobal marks it global, unlike the
        /// real-time timeout, which sets IsGlobal to false.
        /// </summary>
        [SettingsField(DisplayName = "Processing Batch Size", Description = "Number of records to process before writing results to database..", IsGlobal = true, MinValue = 1)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int ProcessingBatchSize
        {
            get
            {
                return GetValue<int>(50);
            }
        }

        /// <summary>
        /// GetValue is called with false; the description names the folder where datasets go when
        /// this is on.
        /// </summary>
        [SettingsField(
            DisplayName = "Save Integration Data Sets",
            Description = "If Yes, datasets from integrations will be saved in the userfiles/_system/dataset folder.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool SaveDataSets
        {
            get
            {
                return GetValue<bool>(false);
            }
        }

        /// <summary>
        /// No role restriction is declared here, and the Integer control type takes the retention
        /// as a whole number of days.
        /// </summary>
        [SettingsField(
            DisplayName = "Saved Order Retention Days",
            Description = "Number of days back that orders will be retained when the PurgeSavedOrders job is run.",
            ControlType = SystemSettingControlType.Integer)]
        public virtual int SavedOrderRetentionDays
        {
            get
            {
                return GetValue<int>(90);
            }
        }

        /// <summary>
        /// The unit is seconds, so the literal 10 below stands for ten seconds.
        /// </summary>
        [SettingsField(DisplayName = "Maximum Seconds for Real Time Calls", Description = "Amount of seconds to wait for a real time task to return data before timing out", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int RealTimeWaitSeconds
        {
            get
            {
                return GetValue<int>(10);
            }
        }

        /// <summary>
        /// The size is counted in characters, and the description asks for 5000 or less, which
        /// matches the literal below.
        /// </summary>
        [SettingsField(DisplayName = "Job Log Max Message Size", Description = "The maximum number of characters that will be captured in a job log. For performance, we prefer to keep this value at 5000 or less. If you are not getting the full log message, you can increase this size but, once you have identified the issue, please reset it back.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int JobLogMaxMessageSize
        {
            get
            {
                return GetValue<int>(5000);
            }
        }

        /// <summary>
        /// Like the batch size, this is global with MinValue 1; like order retention, it has no
        /// role restriction.
        /// </summary>
        [SettingsField(DisplayName = "Job History Retention Days", Description = "Enter the number of days to retain job history data in the system.", IsGlobal = true, MinValue = 1)]
        public virtual int IntegrationJobRetentionDays
        {
            get
            {
                return GetValue<int>(14);
            }
        }
    }
}

/*
 * Declares the general integration settings group: allowed calling machines, refresh thread count,
 * processing batch size, dataset saving, saved-order and job-history retention, the real-time
 * timeout, and the job log message size limit. Each getter calls GetValue with a default, and all
 * except SaveDataSets also pass the setting's key as a string that matches the property name. Only
 * the batch size and job-history retention are marked global, and only those two set a minimum of
 * 1. Most fields are limited to the system role, and the real-time timeout also allows the
 * implementer role.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Integration.WebService.SystemSettings
{
	[SettingsGroup(PrimaryGroupName = "Integration", Label = "General", SortOrder = 0)]	
	public class IntegrationGeneralSettings : BaseSettingsGroup
	{
		[SettingsField(DisplayName = "Computers Allowed for Integration",
		Description = "List of machine names that are allowed to call the integration service. If a machine that is not in this list calls the integration service, an email alert is sent to the administrator.",
		ControlType = SystemSettingControlType.MultiLineText)]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
		public virtual string ErpIntegrationServiceAllowedMachines
		{
			// The default is an empty string, and the control type shows the value as multi-line
			// text.
			get { return GetValue("", "ErpIntegrationServiceAllowedMachines"); }
		}

		[SettingsField(DisplayName = "Maximum Threads for Refreshes", Description = "Number of threads to use to process refreshes for JobPostprocessorFieldMap. This should never exceed number of CPUs-1 and the more threads in general the faster the processing.")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
		public virtual int RefreshNumberOfThreads
		{
			// Defaults to one thread. The description suggests at most the CPU count minus one,
			// for example 7 threads on an 8-CPU machine.
			get { return GetValue(1, "RefreshNumberOfThreads"); }
		}

		[SettingsField(DisplayName = "Processing Batch Size", Description = "Number of records to process before writing results to database..", IsGlobal = true, MinValue = 1)]
		public virtual int ProcessingBatchSize
		{
			// Defaults to 100 records per database write, and MinValue keeps the setting at 1 or
			// above.
			get { return GetValue(100, "ProcessingBatchSize"); }
		}

		[SettingsField(DisplayName = "Save Integration Data Sets", Description = "If Yes, datasets from integrations will be saved in the web server dataset folder.")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
		public virtual bool SaveDataSets
		{
			get { return GetValue(false); }
		}

        [SettingsField(DisplayName = "Saved Order Retention Days", Description = "Number of days back that orders will be retained when the PurgeSavedOrders job is run.", ControlType = SystemSettingControlType.Number)]
		public virtual int SavedOrderRetentionDays
		{
			// Defaults to 90 days, the window of saved orders kept when the purge job runs.
			get { return GetValue(90, "SavedOrderRetentionDays"); }
		}

		[SettingsField(DisplayName = "Maximum Seconds for Real Time Calls", Description = "Amount of seconds to wait for a real time task to return data before timing out", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
		public virtual int RealTimeWaitSeconds
		{
			// Defaults to 10 seconds. Unlike the batch size and history retention settings, this
			// one is explicitly not global.
			get { return GetValue(10, "RealTimeWaitSeconds"); }
		}

		[SettingsField(DisplayName = "Job Log Max Message Size", Description = "")]
		public virtual int JobLogMaxMessageSize
		{
			// Defaults to 5000. The description is empty, so the display name is the only hint
			// shown to users.
			get { return GetValue(5000, "JobLogMaxMessageSize"); }
		}

		[SettingsField(DisplayName = "Job History Retention Days", Description = "Enter the number of days to retain job history data in the system.", IsGlobal = true, MinValue = 1)]		
		public virtual int IntegrationJobRetentionDays
		{
			// Defaults to 14 days, and MinValue stops it from going below 1.
			get { return GetValue(14, "IntegrationJobRetentionDays"); }
		}
	}
}

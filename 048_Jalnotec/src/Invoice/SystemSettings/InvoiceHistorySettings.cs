/*
 * Declares the site settings group for invoice history under order management. It holds an on/off
 * switch, a real-time calls flag and a lookback window in days. Each is marked as not global and
 * is read through GetValue with its own default.
 */
namespace Jalnotec.Invoice.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(
        PrimaryGroupName = "OrderManagement",
        Label = "Invoice History",
        Description = "",
        SortOrder = 5)]
    public class InvoiceHistorySettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Invoice History",
            Description = "If On, users will be able to access invoice history within my account.",
            IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool Enabled
        {
            // Defaults to false, so invoice history stays off until it is turned on.
            get { return this.GetValue(false); }
        }

        /// <summary>
        /// Only takes effect when Enabled is true. Only the two listed roles may change it, and it
        /// defaults to false.
        /// </summary>
        [SettingsField(
            DisplayName = "Real Time Invoice History",
            Description = "If Yes, real time invoice history calls will be used.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(InvoiceHistorySettings), nameof(Enabled), "true", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseRealTimeCalls
        {
            get { return this.GetValue(false); }
        }

        [SettingsField(
            DisplayName = "Invoice History Lookback Days",
            Description = "Determines how many days of data are retrieved for the invoice history page by default. Invoices more than this many days old can still be found when searching. With value of 0 all invoices will be retrieved by default.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(InvoiceHistorySettings), nameof(Enabled), "true", true)]
        public virtual int LookBackDays
        {
            // 0 means no default date window, so every invoice loads. A value of 30 loads the last
            // 30 days by default, while search still finds older invoices.
            get { return this.GetValue(0); }
        }
    }
}

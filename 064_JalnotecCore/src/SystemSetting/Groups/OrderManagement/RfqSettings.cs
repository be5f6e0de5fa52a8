/*
 * Gathers the request-for-quote options. Every field after Enabled carries a dependency attribute
 * naming Enabled with "true", which marks it as subordinate to that switch. The getters still read
 * their keys independently, so the price display and day count values stay readable when Enabled
 * is false. Only callers that check Enabled first respect the switch.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting;

    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "RFQ", Description = "", SortOrder = 18)]
    public class RfqSettings : BaseSettingsGroup
    {
        /// <summary>
        /// ToggleValues labels this boolean On and Off, while the other descriptions in the group
        /// speak of Yes.
        /// </summary>
        [SettingsField(DisplayName = "Request for Quote", Description = "If On, the RFQ feature will be enabled and buyers will be able to submit quotes.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool Enabled => this.GetValue(false, "Enabled");

        [SettingsField(DisplayName = "Allow Job Quotes", Description = "If Yes, buyers will be able to flag quotes as job quotes before submitting them to a sales rep.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(RfqSettings), nameof(Enabled), "true", true)]
        public virtual bool JobQuoteEnabled => this.GetValue(false, "JobQuoteEnabled");

        [SettingsField(DisplayName = "Display Customer Price", Description = "If Yes, sales reps are able to see the product customer price within the quote calculator.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(RfqSettings), nameof(Enabled), "true", true)]
        public virtual bool DisplayCustomerPrice => this.GetValue(false, "DisplayCustomerPrice");

        [SettingsField(DisplayName = "Display List Price", Description = "If Yes, sales reps are able to see the product list price within the quote calculator.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(RfqSettings), nameof(Enabled), "true", true)]
        public virtual bool DisplayListPrice => this.GetValue(false, "DisplayListPrice");

        [SettingsField(DisplayName = "Display Unit Cost", Description = "If Yes, Unit Cost and Margin will display for sales reps and the above margin calculation can be applied using the quote calculator.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(RfqSettings), nameof(Enabled), "true", true)]
        public virtual bool DisplayUnitCost => this.GetValue(false, "DisplayUnitCost");

        /// <summary>
        /// The value is an int paired with 30, and unlike OrderRetentionDays it sets no MinValue,
        /// so the metadata does not exclude zero or negative day counts.
        /// </summary>
        [SettingsField(DisplayName = "Days to Quote Expiration", Description = "The number of days that a buyer has to accept a quote proposal before it expires.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(RfqSettings), nameof(Enabled), "true", true)]
        public virtual int QuoteExpireDays => this.GetValue(30, "QuoteExpireDays");

        /// <summary>
        /// This is the only field in the group marked IsGlobal = true, so its scope differs from
        /// its siblings, yet it still depends on Enabled. MinValue = 1 gives a lower bound in the
        /// metadata only, and 90 is the value passed with the key.
        /// </summary>
        [SettingsField(DisplayName = "Order Retention Days", Description = "Enter the number of days to retain order data in the system.", IsGlobal = true, MinValue = 1)]
        [SettingsFieldDependency(typeof(RfqSettings), nameof(Enabled), "true", true)]
        public virtual int OrderRetentionDays => this.GetValue(90, "OrderRetentionDays");
    }
}

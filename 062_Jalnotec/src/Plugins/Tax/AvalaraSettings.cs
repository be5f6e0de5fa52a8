/*
 * Declares the Avalara tax calculator's settings group under order management. Each property reads
 * its stored value through GetValue and falls back to the given argument when nothing is stored.
 * The field dependency on TaxesSettings.Calculator shows the group only when that setting is
 * "Avalara".
 */
namespace Jalnotec.Plugins.Tax
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    /// <summary>
    /// The "Avalara" tax calculator's settings, written from what it reads; shown only when the taxes
    /// calculator setting is "Avalara".
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Avalara Tax Calculator", SortOrder = 20)]
    [SettingsFieldDependency(typeof(TaxesSettings), nameof(TaxesSettings.Calculator), "Avalara", true)]
    public class AvalaraSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Account, license key and company code all default to empty, so they stay blank until an
        /// administrator sets them.
        /// </summary>
        [SettingsField(DisplayName = "Account", Description = "The AvaTax account number.")]
        public virtual string TaxServiceAccount => this.GetValue(string.Empty);

        [SettingsField(DisplayName = "License Key", Description = "The AvaTax license key.")]
        public virtual string TaxServiceLicense => this.GetValue(string.Empty);

        [SettingsField(DisplayName = "Company Code", Description = "The company code of the AvaTax transactions.")]
        public virtual string CompanyCode => this.GetValue(string.Empty);

        /// <summary>
        /// Defaults to false, so a fresh setup sends to the sandbox, as the description states.
        /// </summary>
        [SettingsField(DisplayName = "Send Live Transactions", Description = "Production when Yes, else the sandbox.")]
        public virtual bool SendLiveTransaction => this.GetValue(false);

        [SettingsField(DisplayName = "Post Taxes", Description = "Commit the order's transaction when the order is submitted.")]
        public virtual bool PostTaxes => this.GetValue(false);

        [SettingsField(DisplayName = "Log Transactions", Description = "Log each request and reply.")]
        public virtual bool LogTransactions => this.GetValue(false);

        [SettingsField(DisplayName = "Discount Freight On Order", Description = "The shipping discount is part of the order's discount.")]
        public virtual bool DiscountFreightOnOrder => this.GetValue(false);

        /// <summary>
        /// Of the three code settings, only the freight tax code has a non-empty default, "FR",
        /// which applies until it is overridden.
        /// </summary>
        [SettingsField(DisplayName = "Freight Tax Code", Description = "The tax code of the freight line.")]
        public virtual string FreightTaxCode => this.GetValue("FR");

        [SettingsField(DisplayName = "Tax Handling", Description = "Send the handling charges as a line.")]
        public virtual bool TaxHandling => this.GetValue(false);

        /// <summary>
        /// Starts empty; per the descriptions it goes with TaxHandling, which decides whether
        /// handling is sent as a line at all.
        /// </summary>
        [SettingsField(DisplayName = "Handling Tax Code", Description = "The tax code of the handling line.")]
        public virtual string HandlingTaxCode => this.GetValue(string.Empty);
    }
}

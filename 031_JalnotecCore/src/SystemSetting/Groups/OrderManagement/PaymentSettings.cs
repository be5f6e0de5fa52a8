/*
 * Defines three order management settings groups (payment gateway, PayPal credentials, tax
 * calculation) plus an attribute that supplies state choices to a field. PayPalSettings depends as
 * a whole on PaymentSettings.ShowPayPal. The store pickup location fields in TaxesSettings depend
 * on StorePickupShipCode. PossibleStateAbbreviationValues feeds StorePickupStateAbbreviation: when
 * asked for options, it resolves a unit of work through DependencyLocator, reads active states and
 * returns them behind a leading "Please select" entry. Gateway and Calculator are strings picked
 * from implementations of IPaymentGateway and ITaxCalculator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.ApplicationDictionary.SystemSettings;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    using Jalnotec.Data.Entities;

    [SettingsGroup(PrimaryGroupName = OrderManagementSettingsGroup.Name,
        Label = "Payment",
        SortOrder = 6)]
    public class PaymentSettings : BaseSettingsGroup
    {
        /// <summary>
        /// "PaypalExpress" is kept off the gateway choices, and "Dummy" is the value passed. Per
        /// the description, a change here needs a website restart. IsGlobal is left unset on this
        /// field.
        /// </summary>
        [SettingsField(
            DisplayName = "Payment Gateway",
            Description = "Defines which payment gateway is used for credit card transactions. Changes to this setting requires the website to be restarted.")]
        [PossibleValuesForInterface(typeof(IPaymentGateway), hideUISettingValues: new[] { "PaypalExpress" })]
        public virtual string Gateway => GetValue("Dummy");

        /// <summary>
        /// PayPalSettings below is tied to this switch by a class-level dependency that compares it
        /// to the string "true". With the false passed here, that group's condition is not met.
        /// </summary>
        [SettingsField(
            DisplayName = "Show PayPal",
            Description = "If Yes, PayPal will be available on the Review and Pay page.",
            IsGlobal = false)]
        public virtual bool ShowPayPal => GetValue(false);

        [SettingsField(
            DisplayName = "Credit Card Transaction Treated as a Sale",
            Description = "If Yes, a sale transaction and payment will be submitted to the ERP. If No, an authorization will be captured against the credit card. Note: Additional configuration is required for submitting sale transactions to the ERP",
            IsGlobal = false)]
        public virtual bool SubmitSaleTransaction => GetValue(false);
    }

    /// <summary>
    /// SortOrder 11 puts PayPal after Payment (6) in the order management area. The dependency sits
    /// on the class rather than on a field, so it covers the whole group. It names ShowPayPal by
    /// string.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = OrderManagementSettingsGroup.Name,
        Label = "PayPal",
        Description = "",
        SortOrder = 11)]
    [SettingsFieldDependency(typeof(PaymentSettings), "ShowPayPal", "true", display: true)]
    public class PayPalSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Per the description, this switch chooses between LiveUrl and SandboxUrl. With false, the
        /// sandbox URL is the one in effect and no charges are processed.
        /// </summary>
        [SettingsField(
            DisplayName = "Live",
            Description = "If Yes, the live URL will be used for transactions and charges will be processed. Set to 'No' to have transactions use the PayPal sandbox URL for testing.")]
        public virtual bool Live => GetValue(false);

        [SettingsField(
            DisplayName = "Live URL",
            Description = "The Live URL used for PayPal transactions.")]
        public virtual string LiveUrl => GetValue(string.Empty);

        [SettingsField(
            DisplayName = "Sandbox URL",
            Description = "The Sandbox URL for testing PayPal transactions.")]
        public virtual string SandboxUrl => GetValue(string.Empty);

        [SettingsField(
            DisplayName = "Username",
            Description = "The Username of the API Credentials of the seller's PayPal account.")]
        public virtual string Username => GetValue(string.Empty);

        /// <summary>
        /// IsEncrypted is set on this field, and Password is the only field in this file that sets
        /// it.
        /// </summary>
        [SettingsField(
            DisplayName = "Password",
            Description = "The Password of the API Credentials of the seller's PayPal account.",
            IsEncrypted = true)]
        public virtual string Password => GetValue(string.Empty);

        [SettingsField(
            DisplayName = "Signature",
            Description = "The Signature of the API Credentials of the seller's PayPal account.")]
        public virtual string Signature => GetValue(string.Empty);

        [SettingsField(
            DisplayName = "Host Company Name",
            Description = "Host company name for PayPal transactions.")]
        public virtual string HostCompanyName => GetValue(string.Empty);
    }

    /// <summary>
    /// Supplies a field's choices through IPossibleValuesAttribute, building them from the State
    /// table at the moment GetOptions is called.
    /// </summary>
    public class PossibleStateAbbreviationValues : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // Each call resolves IUnitOfWorkFactory, keeps only states with IsActive set, and maps
            // each to Name "abbreviation - name" with the abbreviation as Value. For example, TX
            // named Texas gives Name "TX - Texas" and Value "TX". ToList runs the query at once.
            // No ordering is applied, so the order comes from the data source.
            var options = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<State>().GetTable().Where(x => x.IsActive).Select(x => new SystemSettingPossibleValueDto { Name = x.Abbreviation + " - " + x.Name, Value = x.Abbreviation }).ToList();
            // The placeholder's Value is null, so picking it sets no abbreviation. If no states
            // are active, this entry is the whole list.
            var pleaseSelect = new SystemSettingPossibleValueDto { Name = "Please select", Value = null };
            // Inserting at index 0 puts the placeholder ahead of every state, whatever order the
            // query returned.
            options.Insert(0, pleaseSelect);
            return options;
        }
    }

    /// <summary>
    /// Taxes uses group SortOrder 15, after RFQ at 14 in the order management area.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = OrderManagementSettingsGroup.Name,
        Label = "Taxes",
        SortOrder = 15)]
    public class TaxesSettings : BaseSettingsGroup
    {
        /// <summary>
        /// hideUISettingValues is passed as null, while the gateway and pricing pickers pass an
        /// array of names to hide.
        /// </summary>
        [SettingsField(
            DisplayName = "Tax Calculator",
            Description = "Determines which tax calculator is used for calculating taxes.")]
        [PossibleValuesForInterface(typeof(ITaxCalculator), hideUISettingValues: null)]
        public virtual string Calculator => GetValue("Standard");

        /// <summary>
        /// Per the description, an order whose ship via code matches this string is a store pickup.
        /// Its tax is then based on the state and postal code below rather than the ship-to
        /// address. "Store Pickup" is the value passed.
        /// </summary>
        [SettingsField(
            DisplayName = "Ship Code for Store Pickup Calculations",
            Description = "The ship via code defined here will determine if the order is a store pickup. If it is, taxes will be based on the store's address rather than the ship to address.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string StorePickupShipCode => GetValue("Store Pickup");

        /// <summary>
        /// Both store pickup location fields depend on StorePickupShipCode with evaluateToValue
        /// null and display false, unlike the "true" and display true pairs used elsewhere. The
        /// choices come from PossibleStateAbbreviationValues above.
        /// </summary>
        [SettingsField(
            DisplayName = "State for Store Pickup Calculations",
            Description = "If the order is being picked up at a store, as defined by the ship via code, this is used to determine which state that will be used to calculate state tax.")]
        [SettingsFieldDependency(typeof(TaxesSettings), "StorePickupShipCode", null, false)]
        [PossibleStateAbbreviationValues]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string StorePickupStateAbbreviation => GetValue(string.Empty);

        [SettingsField(
            DisplayName = "Store Pickup Postal Code",
            Description = "If the order is being picked up at a store, as defined by the ship via code, this is used to determine which tax locality to use to calculate local tax.")]
        [SettingsFieldDependency(typeof(TaxesSettings), "StorePickupShipCode", null, false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string StorePickupZipCode => GetValue(string.Empty);

        /// <summary>
        /// Every field in this group except Calculator is limited to the two listed roles. This is
        /// the only field in the group that sets IsGlobal.
        /// </summary>
        [SettingsField(
            DisplayName = "Use Order Warehouse for Tax Origin Address",
            Description = "If Yes, the address of the default warehouse will be used to determine the tax rate for the order.",
            IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseOrderWarehouseForOriginAddress => GetValue(false);
    }
}

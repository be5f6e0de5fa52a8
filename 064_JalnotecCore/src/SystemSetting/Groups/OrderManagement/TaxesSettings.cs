/*
 * Defines the order tax options, grouped by the Calculator string. The standard-only fields depend
 * on "Standard", the VAT fields depend on "VAT Standard", and VatPriceDisplay depends further on
 * EnableVat. IsVatEnabled folds the calculator name and the VAT switch into one check. The three
 * store pickup fields are obsolete, and they share a two-role restriction with
 * UseOrderWarehouseForOriginAddress.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    using System;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Tax;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Taxes", SortOrder = 19)]
    public class TaxesSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Choices are listed from ITaxCalculator. The literals "Standard" and "VAT Standard", used
        /// in the dependencies and in IsVatEnabled, must match the stored string exactly, because
        /// C# string equality is case-sensitive.
        /// </summary>
        [SettingsField(DisplayName = "Tax Calculator", Description = "Determines which tax calculator is used for calculating taxes.", IsGlobal = false)]
        [PossibleValuesForInterface(typeof(ITaxCalculator), null)]
        public virtual string Calculator => this.GetValue("Standard", "Calculator");

        /// <summary>
        /// Unlike every non-obsolete field here, this one sets no IsGlobal, so its scope comes from
        /// whatever the attribute assumes when IsGlobal is omitted.
        /// </summary>
        [Obsolete]
        [ShowObsoleteIfHasValue]
        [SettingsField(DisplayName = "Ship Code for Store Pickup Calculations", Description = "The ship via code defined here will determine if the order is a store pickup. If it is, taxes will be based on the store's address rather than the ship to address.")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string StorePickupShipCode => this.GetValue("Store Pickup", "StorePickupShipCode");

        /// <summary>
        /// Like StorePickupZipCode, this field is tied to StorePickupShipCode with null and false
        /// rather than a value string, unlike the calculator and VAT dependencies.
        /// </summary>
        [Obsolete]
        [ShowObsoleteIfHasValue]
        [SettingsField(DisplayName = "State for Store Pickup Calculations", Description = "If the order is being picked up at a store, as defined by the ship via code, this is used to determine which state that will be used to calculate state tax.")]
        [SettingsFieldDependency(typeof(TaxesSettings), nameof(StorePickupShipCode), null, false)]
        [PossibleStateAbbreviationValues]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string StorePickupStateAbbreviation => this.GetValue(string.Empty, "StorePickupStateAbbreviation");

        [Obsolete]
        [ShowObsoleteIfHasValue]
        [SettingsField(DisplayName = "Store Pickup Postal Code", Description = "If the order is being picked up at a store, as defined by the ship via code, this is used to determine which tax locality to use to calculate local tax.")]
        [SettingsFieldDependency(typeof(TaxesSettings), nameof(StorePickupShipCode), null, false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string StorePickupZipCode => this.GetValue(string.Empty, "StorePickupZipCode");

        [SettingsField(DisplayName = "Use Order Warehouse for Tax Origin Address", Description = "If Yes, the address of the order's warehouse will be used to determine the origin address for tax calculation.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseOrderWarehouseForOriginAddress => this.GetValue(false, "UseOrderWarehouseForOriginAddress");

        /// <summary>
        /// The value is paired with an empty string, so an empty result should not be matched
        /// against product tax codes as if it were a real code.
        /// </summary>
        [SettingsField(DisplayName = "Tax Free Tax Code", Description = "Products with this tax code will be exempted from sales tax when using the standard tax calculator.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(TaxesSettings), nameof(Calculator), "Standard", true)]
        public virtual string TaxFreeTaxCode => this.GetValue(string.Empty, "TaxFreeTaxCode");

        /// <summary>
        /// The getter returns the decimal as stored. Per the description, TaxCalculation decides
        /// how the rate is applied, and MinValue = 0 is metadata, not a check made here.
        /// </summary>
        [SettingsField(DisplayName = "Tax Amount", Description = "The sales tax rate that will be used for orders. Used in conjunction with Tax Calculation to determine how this rate is calculated.", IsGlobal = false, MinValue = 0)]
        [SettingsFieldDependency(typeof(TaxesSettings), nameof(Calculator), "Standard", true)]
        public virtual decimal TaxAmount => this.GetValue(decimal.Zero, "TaxAmount");

        [SettingsField(DisplayName = "Tax Calculation", Description = "If None, sales tax will not be charged. If Percent, the defined percentage of the order total will be charged as sales tax for all orders. If Calculate, sales tax will be calculated using the configured tax rates based on the customer order.", IsGlobal = false, ControlType = SystemSettingControlType.Dropdown)]
        [SettingsFieldDependency(typeof(TaxesSettings), nameof(Calculator), "Standard", true)]
        [PossibleValuesForEnum(typeof(TaxCalculationType))]
        public virtual TaxCalculationType TaxCalculation => this.GetValue(TaxCalculationType.None, "TaxCalculation");

        /// <summary>
        /// Its dependency names Calculator, not EnableVat, so the metadata ties it to the VAT
        /// calculator whatever the VAT switch holds.
        /// </summary>
        [SettingsField(DisplayName = "Shipping VAT Code", Description = "Sets the tax code that will be used to calculate VAT on the shipping portion of the order.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(TaxesSettings), nameof(Calculator), "VAT Standard", true)]
        [PossibleVatCodeValues]
        public virtual string ShippingVatCode => this.GetValue(string.Empty, "ShippingVatCode");

        [SettingsField(DisplayName = "Enable VAT", Description = "Enabling this setting will allow use of the Value Added Tax fields and calculate using VAT logic.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(TaxesSettings), nameof(Calculator), "VAT Standard", true)]
        public virtual bool EnableVat => this.GetValue(false, "EnableVat");

        /// <summary>
        /// This is the second step of a chain: it depends on EnableVat, which in turn depends on
        /// Calculator being "VAT Standard".
        /// </summary>
        [SettingsField(DisplayName = "Display Prices With VAT", Description = "Pages where the pricing for a product is shown will display with or without VAT inclusive, or both.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(TaxesSettings), nameof(EnableVat), "true", true)]
        [PossibleValuesForEnum(typeof(VatPriceDisplayType))]
        public virtual VatPriceDisplayType VatPriceDisplay => this.GetValue(VatPriceDisplayType.DisplayWithoutVat, "VatPriceDisplay");

        /// <summary>
        /// Both tests are needed because EnableVat is read from its own key, independently of
        /// Calculator. For example, Calculator "Standard" with EnableVat true yields false, and
        /// &amp;&amp; skips reading EnableVat once the name test fails. The comparison is ordinal,
        /// so "vat standard" also yields false.
        /// </summary>
        public bool IsVatEnabled() => (this.Calculator == "VAT Standard") && this.EnableVat;
    }
}

/*
 * Declares the general shipping settings that appear under the Shipping primary group. Each
 * property reads its value through GetValue, which takes the property's own name as the setting
 * name, so its key is 'ShippingGeneral_' plus that name, and the literal it passes is the default
 * handed to the provider. Every field here sets IsGlobal to false, overriding the attribute's
 * default of true.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Shipping
{
    [SettingsGroup(PrimaryGroupName = "Shipping", Label = "General", Description = "", SortOrder = 0)]
    public class ShippingGeneralSettings : BaseSettingsGroup
    {
        #region Settings

        /// <summary>
        /// The three package dimensions each pass 15 as their default. Renaming any property here
        /// changes its storage key, so values saved under the old name are no longer read.
        /// </summary>
        [SettingsField(DisplayName = "Default Package Height", Description = "If no specific package is defined for a carrier, this value will be used for rate calculations.", IsGlobal = false)]
        public virtual decimal DefaultPackageHeight => this.GetValue(15m);

        [SettingsField(DisplayName = "Default Package Length", Description = "If no specific package is defined for a carrier, this value will be used for rate calculations.", IsGlobal = false)]
        public virtual decimal DefaultPackageLength => this.GetValue(15m);

        [SettingsField(DisplayName = "Default Package Width", Description = "If no specific package is defined for a carrier, this value will be used for rate calculations.", IsGlobal = false)]
        public virtual decimal DefaultPackageWidth => this.GetValue(15m);

        [SettingsField(DisplayName = "Multiply Handling by Quantity Ordered", Description = "If Yes, the handling amount will be applied once per order, otherwise it will be applied for each quantity ordered.", IsGlobal = false)]
        public virtual bool HandlingAmountMultiplyByQtyOrdered => this.GetValue(false);

        [SettingsField(DisplayName = "Allow Empty Shipping", Description = "If Yes, if we are not able to get rates from the carrier or back-up carriers, then the order will be submitted to the ERP with no shipping rates.", IsGlobal = false)]
        public virtual bool AllowEmptyShipping => this.GetValue(false);

        [SettingsField(DisplayName = "Send Shipment Confirmation Without Shipment Package Lines", Description = "If Yes, Jalnotec Commerce will only send shipment confirmation emails if there are actual package lines with quantities shipped.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool SendShipmentConfirmationWithoutShipmentPackageLines => this.GetValue(false);

        [SettingsField(DisplayName = "Use Order Warehouse for Shipping Origin Address", Description = "If Yes, the order warehouse address will be used as the ship from address.", IsGlobal = false)]
        public virtual bool UseOrderWarehouseForOriginAddress => this.GetValue(false);

        /// <summary>
        /// Unlike the other toggles here, this one defaults to true.
        /// </summary>
        [SettingsField(DisplayName = "Use Imperial Units for Rating Service", Description = "If Yes, Imperial units of measurement will be used (pounds and inches). If No, metric will be used.", IsGlobal = false)]
        public virtual bool RatingServiceImperialUnits => this.GetValue(true);

        #endregion
    }
}

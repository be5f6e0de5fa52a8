namespace Jalnotec.Core.SystemSetting.Groups.Shipping
{
    /// <summary>General shipping settings. </summary>
    [SettingsGroup(PrimaryGroupName = "Shipping", Label = "General", Description = "", SortOrder = 0)]
    public class ShippingGeneralSettings : BaseSettingsGroup
    {
        /// <summary>Flag indicating whether [allow empty shipping].</summary>
        [SettingsField(DisplayName = "Allow Empty Shipping", Description = "If Yes, if we are not able to get rates from the carrier or back-up carriers, then the order will be submitted to the ERP with no shipping rates.", IsGlobal = false)]
        public virtual bool AllowEmptyShipping
        {
            // When carrier and backup rates both fail, Yes lets the order go to the ERP with no
            // shipping rates instead of stopping it.
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>Gets the default height of the package.</summary>
        /// <value>The height of the default package.</value>
        [SettingsField(DisplayName = "Default Package Height", Description = "If no specific package is defined for a carrier, this value will be used for rate calculations.", IsGlobal = false)]
        public virtual decimal DefaultPackageHeight
        {
            // The three default dimensions are all 15, so with no carrier package defined, rating
            // uses a 15 x 15 x 15 box. The unit depends on RatingServiceImperialUnits, so inches
            // by default.
            get
            {
                return this.GetValue(15M);
            }
        }

        /// <summary>Gets the default length of the package.</summary>
        /// <value>The default package length.</value>
        [SettingsField(DisplayName = "Default Package Length", Description = "If no specific package is defined for a carrier, this value will be used for rate calculations.", IsGlobal = false)]
        public virtual decimal DefaultPackageLength
        {
            get
            {
                return this.GetValue(15M);
            }
        }

        /// <summary>Gets the default width of the package.</summary>
        /// <value>The width of the default package.</value>
        [SettingsField(DisplayName = "Default Package Width", Description = "If no specific package is defined for a carrier, this value will be used for rate calculations.", IsGlobal = false)]
        public virtual decimal DefaultPackageWidth
        {
            get
            {
                return this.GetValue(15M);
            }
        }

        /// <summary>Flag indicating whether [handling amount multiply by quantity ordered].</summary>
        [SettingsField(DisplayName = "Multiply Handling by Quantity Ordered", Description = "If Yes, the handling amount will be applied once per order, otherwise it will be applied for each quantity ordered.", IsGlobal = false)]
        public virtual bool HandlingAmountMultiplyByQtyOrdered
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>Flag indicating that Imperial weights and measures should be used in Rating Service calls.</summary>
        [SettingsField(DisplayName = "Use Imperial Units for Rating Service", Description = "If Yes, Imperial units of measurement will be used (pounds and inches). If No, metric will be used.", IsGlobal = false)]
        public virtual bool RatingServiceImperialUnits
        {
            // True by default, meaning pounds and inches. Switching this without changing the
            // default package dimensions makes the same numbers be read as centimetres.
            get
            {
                return this.GetValue(true);
            }
        }

        /// <summary>Flag indicating whether to send the shipment confirmation email, even if there are no shipment package lines.</summary>
        [SettingsField(DisplayName = "Send Shipment Confirmation Without Shipment Package Lines", Description = "If Yes, Configured Commerce will only send shipment confirmation emails if there are actual package lines with quantities shipped.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = ["BRARETIA_System", "BRARETIA_Implementer"])]
        public virtual bool SendShipmentConfirmationWithoutShipmentPackageLines
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>Flag indicating whether the order warehouse address should be used as the ship from address.</summary>
        [SettingsField(DisplayName = "Use Order Warehouse for Shipping Origin Address", Description = "If Yes, the order warehouse address will be used as the ship from address.", IsGlobal = false)]
        public virtual bool UseOrderWarehouseForOriginAddress
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>
        /// Determines if the amount is a flat amount on each order or a percentage of the order.
        /// </summary>
        [SettingsField(DisplayName = "Handling Calculation", Description = "Determines if the handling amount is a flat amount or a percentage of the order total.", IsGlobal = false, ControlType = SystemSettingControlType.Dropdown)]
        [PossibleValuesForEnum(typeof(HandlingCalculationType))]
        public virtual HandlingCalculationType HandlingCalculation
        {
            get
            {
                // The stored value comes back as an object and is cast to the enum. The default
                // None means no handling is charged.
                return (HandlingCalculationType)this.GetValue(HandlingCalculationType.None);
            }
        }

        /// <summary>
        /// Handling amount to charge on each order. This could be a value or a percentage.
        /// </summary>
        [SettingsField(DisplayName = "Handling Amount", Description = "The amount of handling that will be charged for each order. This can be configured to be either a percent or an amount using the Handling Calculation setting.", IsGlobal = false, MinValue = 0)]
        public virtual decimal HandlingAmount
        {
            get
            {
                return this.GetValue(0M);
            }
        }

        /// <summary>
        /// Enables or disables warehouse pickup on the front end.
        /// </summary>
        [SettingsField(DisplayName = "Enable Warehouse Pickup", Description = "If Yes, a selected warehouse on the storefront will be set as the pickup location for the order.", IsGlobal = false)]
        public virtual bool EnableWarehousePickup
        {
            get
            {
                return this.GetValue(false);
            }
        }

        /// <summary>
        /// Enables ability for customer to request a Pick Up Date for a pick up order on the front end.
        /// </summary>
        [SettingsFieldDependency(typeof(ShippingGeneralSettings), "EnableWarehousePickup", "true", true)]
        [SettingsField(DisplayName = "Enable Request Pick Up Date", Description = "If yes, when customers choose pickup as their fulfillment method they will be able to indicate a pickup date during checkout.", IsGlobal = false)]
        public virtual bool EnableRequestPickUpDate
        {
            get
            {
                return this.GetValue(false);
            }
        }
    }
}

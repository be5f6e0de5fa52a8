/*
 * Declares the Catalog "Inventory" settings that govern stock decrement, units of measure,
 * availability messages, backorders, the inventory data source and per-warehouse display. Several
 * fields hang off others through SettingsFieldDependency, all within this class.
 * ShowInventoryAvailability is the root for the service choice and the per-warehouse link. That
 * link is in turn the parent of the detail-page-only option, which makes a three-level chain.
 * Every getter reads through GetValue, keyed by its own property name.
 */
using System.ComponentModel;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    [SettingsGroup(PrimaryGroupName = "Catalog", Label = "Inventory", Description = "", SortOrder = 2)]
    public class InventorySettings : BaseSettingsGroup
    {
        /// <summary>
        /// The display name speaks of decrementing below zero, while the property and key are
        /// AllowNegativeQtyOnHand; both refer to this one stored bool, and true is handed to
        /// GetValue.
        /// </summary>
        [SettingsField(DisplayName = "Decrement Quantity Below Zero", Description = "If Yes, the quantity on hand is decremented on every order.  Otherwise it is only decremented if there is sufficient quantity to prevent issues with the ERP.", IsGlobal = false, SortOrder = 0)]
        public virtual bool AllowNegativeQtyOnHand { get { return this.GetValue(true, "AllowNegativeQtyOnHand"); } }

        /// <summary>
        /// ToggleValues labels the two states On and Off instead of the Yes/No wording used in the
        /// neighbouring descriptions.
        /// </summary>
        [SettingsField(DisplayName = "Alternate Units of Measure", Description = "If turned on, the website will use logic and display a selector for units of measure if alternate units have been defined for the product. If turned off, the website will skip all logic associated with alternate units of measure.", IsGlobal = false, SortOrder = 1)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool AlternateUnitsOfMeasure { get { return this.GetValue(false, "AlternateUnitsOfMeasure"); } }

        /// <summary>
        /// The choices come from the InventoryAvailabilityDisplay enum, and Always is handed to
        /// GetValue. Both InventoryService and DisplayInventoryPerWarehouse name this key in their
        /// dependencies.
        /// </summary>
        [SettingsField(DisplayName = "Show Inventory Availability", Description = "If Secure, only signed in users will see inventory availability messages. If Always, all users, including guest, will see inventory availability messages. If Never, inventory availability messages will not display.", IsGlobal = false, SortOrder = 2)]
        [PossibleValuesForEnum(typeof(InventoryAvailabilityDisplay))]
        public virtual InventoryAvailabilityDisplay ShowInventoryAvailability { get { return this.GetValue(InventoryAvailabilityDisplay.Always, "ShowInventoryAvailability"); } }

        [SettingsField(DisplayName = "Show Inventory On Cart", Description = "When enabled, calls will be made when a user navigates to the cart to determine the stock level of the items. Disable if inventory is not needed which will enhance performance.", IsGlobal = false, SortOrder = 3)]
        public virtual bool ShowInventoryOnCart { get { return this.GetValue(true, "ShowInventoryOnCart"); } }

        /// <summary>
        /// This is a plain int with no MinValue or MaxValue on its attribute, so no bounds are
        /// declared. The description compares stock against it with "less than", and 5 is handed to
        /// GetValue.
        /// </summary>
        [SettingsField(DisplayName = "Low Stock Threshold", Description = "If less than this quantity of a product is in stock, the Low Stock message will display.", IsGlobal = false, SortOrder = 4)]
        public virtual int LowStockQuantity { get { return this.GetValue(5, "LowStockQuantity"); } }

        [SettingsField(DisplayName = "Allow Backorders for Delivery", Description = "If Yes, users can purchase products with no inventory in stock for orders being shipped.", IsGlobal = false, SortOrder = 5)]
        public virtual bool AllowBackOrder { get { return this.GetValue(true, "AllowBackOrder"); } }

        /// <summary>
        /// Names AllowBackOrder in this same class with the value true and the flag true. This is
        /// the same shape used for the detail-page option further down.
        /// </summary>
        [SettingsField(DisplayName = "Allow Backorders for Pickup", Description = "If Yes, users can purchase products with no inventory in stock for orders being picked up at a warehouse.", IsGlobal = false, SortOrder = 6)]
        [SettingsFieldDependency(typeof(InventorySettings), "AllowBackOrder", "true", true)]
        public virtual bool AllowBackOrderForPickup { get { return this.GetValue(false, "AllowBackOrderForPickup"); } }

        /// <summary>
        /// The candidates are implementations of IInventoryService. The dependency on
        /// ShowInventoryAvailability passes the value Never with the flag false, the opposite flag
        /// from the true-valued dependencies in this class. SpireWebsiteSpecific narrows the shown
        /// values to RealTime.
        /// </summary>
        [SettingsField(DisplayName = "Inventory Service", Description = "The Inventory Service to use for this website. If Generic, it will use the data stored within the Admin Console. Otherwise it will retrieve the data using the plug-in, typically to an ERP endpoint.", IsGlobal = false, SortOrder = 7)]
        [PossibleValuesForInterface(typeof(IInventoryService))]
        [SettingsFieldDependency(typeof(InventorySettings), "ShowInventoryAvailability", "Never", false)]
        [SpireWebsiteSpecific(SpireWebsiteSpecificAttribute.ActionType.ShowOnlyProvidedValues, new[] { "RealTime" })]
        public virtual string InventoryService { get { return this.GetValue("Generic", "InventoryService"); } }

        /// <summary>
        /// Uses the same Never/false dependency as InventoryService and is itself the parent of
        /// DisplayInventoryPerWarehouseOnlyOnProductDetail.
        /// </summary>
        [SettingsField(DisplayName = "Display Inventory Per Warehouse", Description = "If Yes, a text link will display below product availability messages that opens a popup with the exact inventory per warehouse.", IsGlobal = false, SortOrder = 8)]
        [SettingsFieldDependency(typeof(InventorySettings), "ShowInventoryAvailability", "Never", false)]
        public virtual bool DisplayInventoryPerWarehouse { get { return this.GetValue(false, "DisplayInventoryPerWarehouse"); } }

        /// <summary>
        /// Third level of the chain: it names DisplayInventoryPerWarehouse with the value true, and
        /// that field in turn depends on ShowInventoryAvailability.
        /// </summary>
        [SettingsField(DisplayName = "Limit to Product Detail Page", Description = "If Yes, the text link for availability by warehouse will only display on the product detail page.", IsGlobal = false, SortOrder = 9)]
        [SettingsFieldDependency(typeof(InventorySettings), "DisplayInventoryPerWarehouse", "true", true)]
        public virtual bool DisplayInventoryPerWarehouseOnlyOnProductDetail { get { return this.GetValue(false, "DisplayInventoryPerWarehouseOnlyOnProductDetail"); } }
    }
}

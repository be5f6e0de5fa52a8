/*
 * Defines the inventory settings group in the catalog area at group SortOrder 2. Its fields cover
 * whether stock may go below zero on orders, alternate units of measure, who sees availability
 * messages, the low-stock cut-off and backorders. Every field sets IsGlobal to false and has its
 * own SortOrder, from 0 to 4.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    [SettingsGroup(PrimaryGroupName = CatalogSettingsGroup.Name,
        Label = "Inventory",
        Description = "",
        SortOrder = 2)]
    public class InventorySettings : BaseSettingsGroup
    {
        /// <summary>
        /// The property name speaks of allowing a negative on-hand quantity, while the label speaks
        /// of decrementing below zero. Both describe this one bool. Per the description, false
        /// decrements only when enough stock is on hand.
        /// </summary>
        [SettingsField(
            DisplayName = "Decrement Quantity Below Zero",
            Description = "If Yes, the quantity on hand is decremented on every order.  Otherwise it is only decremented if there is sufficient quantity to prevent issues with the ERP.",
            IsGlobal = false, SortOrder = 0)]
        public virtual bool AllowNegativeQtyOnHand => GetValue(true);

        [SettingsField(
            DisplayName = "Alternate Units of Measure",
            Description = "If turned on, the website will use logic and display a selector for units of measure if alternate units have been defined for the product. If turned off, the website will skip all logic associated with alternate units of measure.",
            IsGlobal = false, SortOrder = 1)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool AlternateUnitsOfMeasure => GetValue(false);

        /// <summary>
        /// PossibleValuesForEnum limits the choices to InventoryAvailabilityDisplay members. The
        /// description names Secure, Always and Never, and Always is the value passed to GetValue.
        /// </summary>
        [SettingsField(
            DisplayName = "Show Inventory Availability",
            Description = "If Secure, only signed in users will see inventory availability messages. If Always, all users, including guest, will see inventory availability messages. If Never, inventory availability messages will not display.",
            IsGlobal = false, SortOrder = 2)]
        [PossibleValuesForEnum(typeof(InventoryAvailabilityDisplay))]
        public virtual InventoryAvailabilityDisplay ShowInventoryAvailability => GetValue(InventoryAvailabilityDisplay.Always);

        /// <summary>
        /// Going by the description and the literal 5, a product with 4 in stock shows the Low
        /// Stock message and one with 5 does not.
        /// </summary>
        [SettingsField(
            DisplayName = "Low Stock Threshold",
            Description = "If less than this quantity of a product is in stock, the Low Stock message will display.",
            IsGlobal = false, SortOrder = 3)]
        public virtual int LowStockQuantity => GetValue(5);

        /// <summary>
        /// ToggleValues labels this bool On and Off. The first two fields in the group are
        /// described in Yes/No terms instead.
        /// </summary>
        [SettingsField(
            DisplayName = "Allow Backorders",
            Description = "If On, users can purchase products with no inventory in stock.",
            IsGlobal = false, SortOrder = 4)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool AllowBackOrder => GetValue(true);
    }
}

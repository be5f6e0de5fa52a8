/*
 * Declares the cart settings group under OrderManagement with SortOrder 3. Alongside the display
 * and behavior fields, it keeps two obsolete retention properties whose NewNames point at the
 * matching AbandonedCartsSettings fields, and those fields list the "Cart_" names in
 * PreviousNames. System is imported for the Obsolete attribute. Four fields are IsGlobal: the two
 * retention fields, the repricing interval and the popup timeout. Each getter reads through the
 * inherited GetValue with the default shown.
 */
using System;
using Jalnotec.Common.Data;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Cart", Description = "", SortOrder = 3)]
    public class CartSettings : BaseSettingsGroup
    {
        /// <summary>
        /// This is the only field in this group that carries SpireWebsiteSpecific, set with
        /// ActionType.Hide.
        /// </summary>
        [SpireWebsiteSpecific(SpireWebsiteSpecificAttribute.ActionType.Hide)]
        [SettingsField(IsGlobal = false, DisplayName = "Show Order Line Notes", Description = "If Yes, display the order line notes field on the cart page.")]
        public virtual bool ShowOrderLineNotes
        {
            get { return this.GetValue<bool>(true); }
        }

        /// <summary>
        /// PossibleValuesForEnum offers the MiniCartDisplayType members as the choices. Going by
        /// the description, a cart with two lines of 3 and 4 units shows 2 under the default
        /// LineItemCount and 7 under TotalItemQty.
        /// </summary>
        [PossibleValuesForEnum(typeof(MiniCartDisplayType))]
        [SettingsField(IsGlobal = false, DisplayName = "Mini-Cart Quantity Display", Description = "Determines what number appears in the website mini-cart. If TotalItemQty, the total of all items on all lines displays. If LineItemCount the number of lines will display (50 quantity of a single product will display as 1).")]
        public virtual MiniCartDisplayType TotalCountDisplay
        {
            get { return this.GetValue<MiniCartDisplayType>(MiniCartDisplayType.LineItemCount); }
        }
        
        /// <summary>
        /// This field and SavedOrdersEnabled both default to On, unlike most other booleans in this
        /// group that default to false.
        /// </summary>
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsField(IsGlobal = false, DisplayName = "Order Upload", Description = "If On, users can access order upload via an Upload an Order link that will display in the Quick Order widget and Quick Order page.")]
        public virtual bool OrderUploadEnabled
        {
            get { return this.GetValue<bool>(true); }
        }

        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [SettingsField(IsGlobal = false, DisplayName = "Saved Orders", Description = "If On, users will be able to use the save order feature in the cart. Saved orders will be accessible within My Account and can be converted to orders and checked out.")]
        public virtual bool SavedOrdersEnabled
        {
            get { return this.GetValue<bool>(true); }
        }

        /// <summary>
        /// This property matches AbandonedCartsSettings.RetentionDays in display text, MinValue 1
        /// and default 7. Its Obsolete message names that group, so callers that still read this
        /// property are flagged.
        /// </summary>
        [Obsolete("This setting has been migrated to AbandonedCartsSettings.")]
        [SettingsField(IsGlobal = true, NewNames = new[] { "AbandonedCarts_RetentionDays" }, DisplayName = "Number of Days to Retain Items in Cart", Description = "Number of days before carts expire. After this number of days the cart will no longer be accessible after the next nightly maintenance job is run.", MinValue = 1)]
        public virtual int RetentionDays
        {
            get { return this.GetValue<int>(7); }
        }

        /// <summary>
        /// This is the same pairing for expired-cart retention: default 90 and MinValue 0 match the
        /// AbandonedCartsSettings field, and NewNames gives its "AbandonedCarts_" name.
        /// </summary>
        [Obsolete("This setting has been migrated to AbandonedCartsSettings.")]
        [SettingsField(IsGlobal = true, NewNames = new[] { "AbandonedCarts_AbandonedCartRetentionDays" }, DisplayName = "Number of Days to Retain Expired Carts", Description = "Number of days before expired carts are deleted. If this is set to '0' they will be deleted the next time nightly maintenance is run.", MinValue = 0)]
        public virtual int AbandonedCartRetentionDays
        {
            get { return this.GetValue<int>(90); }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Show Add To Cart Confirmation Popup", Description = "If Yes, a modal will display each time a product is added to the cart.")]
        public virtual bool ShowAddConfirmation
        {
            get { return this.GetValue<bool>(true); }
        }
        
        [SettingsField(IsGlobal = false, DisplayName = "Show Tax & Shipping Amount in Cart", Description = "If Yes, tax and shipping charges will display in the cart.")]
        public virtual bool ShowTaxAndShipping
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// Following the description with different numbers: with 2 units in the cart, adding 3
        /// leaves 3 when this is true and 5 under the default false.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Replace Total Quantity on Duplicate Add to Cart", Description = "If Yes, adding the same product to cart multiple times will replace it with the quantity from the last add to cart action. (5 of product in cart; 1 of product added to cart; Qty in cart = 1) If No, the quantity in cart will increment when the same product is added multiple times. (5 of product in cart; 1 of product added to cart; Qty in cart = 6).")]
        public virtual bool ReplaceOnAdd
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// MinValue 1 keeps the repricing interval at one minute or more. The default is 15
        /// minutes.
        /// </summary>
        [SettingsField(IsGlobal = true, DisplayName = "Number of Minutes Before Repricing Cart", Description = "Number of minutes before carts are repriced.", MinValue = 1)]
        public virtual int MinutesBeforeRecalculation
        {
            get { return this.GetValue<int>(15); }
        }

        /// <summary>
        /// The value is in milliseconds, so the default of 3000 is three seconds. According to the
        /// description, it applies to both the add-to-cart and the add-to-list popups.
        /// </summary>
        [SettingsField(IsGlobal = true, DisplayName = "Number of Milliseconds to Display Confirmation", Description = "Number of milliseconds to display the add to cart and add to list confirmation popups.")]
        public virtual int AddToCartPopupTimeout
        {
            get { return this.GetValue<int>(3000); }
        }
    }
}

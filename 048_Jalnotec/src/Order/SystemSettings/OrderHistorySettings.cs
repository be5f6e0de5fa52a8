/*
 * Declares the order-history settings group. Each property is read-only and returns GetValue
 * called with a literal of its own type (true, false, 0 or an empty string). The attributes set
 * how each field is labelled and grouped and who may change it. Every property is virtual, so a
 * subclass can override what a setting returns, and every field is marked IsGlobal = false.
 */
using System;
using Jalnotec.Core.Plugins.SystemSetting;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.Order.SystemSettings
{
    /// <summary>
    /// Placed under the OrderManagement group with SortOrder 6 and an empty group description.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Order History", Description = "", SortOrder = 6)]
    public class OrderHistorySettings : BaseSettingsGroup
    {
        /// <summary>
        /// The only setting here that carries the website-specific attribute, with
        /// ActionType.Approval.
        /// </summary>
        [SettingsField(DisplayName = "Reorder from Order History", Description = "If Yes, users will be able to reorder products within order history detail pages.", IsGlobal = false)]
        [SpireWebsiteSpecific(SpireWebsiteSpecificAttribute.ActionType.Approval)]
        public virtual bool ReorderEnabled => GetValue(true);

        [Obsolete("Use show web order number instead.")]
        [SettingsField(DisplayName = "Show ERP Order Number", Description = "If Yes, show the ERP order number column in the website order history table.", IsGlobal = false)]
        public virtual bool ShowErpOrderNumber => GetValue(true);

        [SettingsField(DisplayName = "Show Web Order Number", Description = "If Yes, show the web order number column in the website order history table and recent orders widget.", IsGlobal = false)]
        public virtual bool ShowWebOrderNumber => GetValue(true);

        /// <summary>
        /// Only the two roles listed in AllowedRoles may change this. AllowGuestOrderLookup depends
        /// on it being false, and the order status navigation filter answers not found while it is
        /// true.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Order History", Description = "If Yes, real time order history calls will be used.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool UseRealTimeCalls => GetValue(false);

        /// <summary>
        /// An int read as is: nothing in this class bounds it, so a value below 0 is not rejected
        /// here. Following the field description, 30 limits the default list to the last 30 days,
        /// and 0 returns all orders.
        /// </summary>
        [SettingsField(DisplayName = "Order History Lookback Days", Description = "Determines how many days of data are retrieved for the order history page by default. Orders more than this many days old can still be found when searching. With value of 0 all orders will be retrieved by default.", IsGlobal = false)]
        public virtual int LookBackDays => GetValue(0);

        /// <summary>
        /// Restricted to the same two roles as UseRealTimeCalls.
        /// </summary>
        [SettingsField(DisplayName = "Allow Cancellation Requests", Description = "If Yes, this will allow a user to cancel orders. Orders can be cancelled based on order status mapping 'allow cancellation' option for each status.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [Obsolete("Use order status mapping")]
        public virtual bool AllowCancellationRequest => GetValue(true);

        [SettingsField(DisplayName = "Show PO Number", Description = "If Yes, the PO Number will display on the order history and order history detail pages.", IsGlobal = false)]
        public virtual bool ShowPoNumber => GetValue(true);

        [SettingsField(DisplayName = "Show Terms Code", Description = "If Yes, the terms code will display on the order history detail page.", IsGlobal = false)]
        public virtual bool ShowTermsCode => GetValue(false);

        /// <summary>
        /// ToggleValues relabels the switch as On and Off.
        /// </summary>
        [SettingsField(DisplayName = "Return Merchandise Authorization", Description = "If On, users will be able to request a Return Merchandise Authorization for orders in status of complete from the order history detail page.", IsGlobal = false)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        [Obsolete("Use order status mapping")]
        public virtual bool RmaEnabled => GetValue(false);

        /// <summary>
        /// Free-text field (ControlType Text); this class does no email format check.
        /// </summary>
        [SettingsField(DisplayName = "RMA Destination Email", Description = "The destination email address for Return Merchandise Authorization.", ControlType = SystemSettingControlType.Text, IsGlobal = false)]
        public virtual string RmaDestinationEmail => GetValue(string.Empty);

        [SettingsField(DisplayName = "Show Order Status", Description = "If Yes, the order status will display on the order history details page.", IsGlobal = false)]
        [Obsolete("This setting is no longer used. The order status will always display on the Order History Details page.")]
        public virtual bool ShowOrderStatus => GetValue(true);

        /// <summary>
        /// The dependency names UseRealTimeCalls with the value false. The navigation filter checks
        /// both settings itself, so real-time calls still close the page even if this reads true.
        /// </summary>
        [SettingsFieldDependency(typeof(OrderHistorySettings), nameof(UseRealTimeCalls), "false", true)]
        [SettingsField(DisplayName = "Allow Guest Order Lookup", Description = "If yes, users can check order status without logging into the site. If Real Time Order History is enabled, this will be disabled.", IsGlobal = false)]
        public virtual bool AllowGuestOrderLookup => GetValue(false);

        [SettingsField(DisplayName = "Show Restricted Product Images", Description = "If Yes, images will display for restricted products in Order History.", IsGlobal = false)]
        public virtual bool ShowRestrictedProductImages => GetValue(false);
    }
}

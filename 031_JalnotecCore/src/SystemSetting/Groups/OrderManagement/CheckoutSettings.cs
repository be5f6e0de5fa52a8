/*
 * Defines the checkout settings group of order management at group SortOrder 3. Its bool fields
 * switch checkout features on or off: newsletter signup, skipping the address page, credit card,
 * guest checkout, purchase orders and requested delivery dates. Its other fields hold the
 * promotion rounding level, the accepted card list and who receives order confirmations. Two
 * fields depend on others in this same class, each named by string: PONumberRequired on
 * AllowPONumbers, and MaximumDeliveryPeriod on EnableRequestDeliveryDate. Every field sets
 * IsGlobal to false, and none sets SortOrder.
 */
using Jalnotec.Core.ApplicationDictionary.SystemSettings;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = OrderManagementSettingsGroup.Name,
        Label = "Checkout",
        SortOrder = 3)]
    public class CheckoutSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Per its description, this checkbox lives on the checkout address page, which
        /// BypassAddressesPage below can skip.
        /// </summary>
        [SettingsField(
            DisplayName = "Show Subscription Signup During Checkout",
            Description = "If Yes, a checkbox for subscribing to a newsletter will be displayed on the checkout address page.",
            IsGlobal = false)]
        public virtual bool ShowNewsletterSignup => GetValue(true);

        /// <summary>
        /// Following both descriptions, setting this to true sends users from the cart straight to
        /// Review and Pay, so the newsletter checkbox on the address page is never shown.
        /// </summary>
        [SettingsField(
            DisplayName = "Bypass Addresses On Checkout",
            Description = "If Yes, the user will be directed to the Review and Pay page directly from cart, bypassing the Checkout Address page.",
            IsGlobal = false)]
        public virtual bool BypassAddressesPage => GetValue(false);

        [SettingsField(
            DisplayName = "Enable Credit Card as Payment Method",
            Description = "If Yes, credit card will be available as a payment option in the drop down menu on the Review and Pay page.",
            IsGlobal = false)]
        public virtual bool AllowCreditCardPaymentMethod => GetValue(true);

        [SettingsField(
            DisplayName = "Enable Guest Checkout",
            Description = "If Yes, the Checkout as Guest button will be displayed in the sign in page - allowing purchases to be made without signing into a user account.",
            IsGlobal = false)]
        public virtual bool AllowGuestCheckout => GetValue(true);

        [SettingsField(
            DisplayName = "Enable Purchase Orders",
            Description = "If Yes, the PO Number field and payment terms options will be available in the payment method dropdown on Review and Pay page.",
            IsGlobal = false)]
        public virtual bool AllowPONumbers => GetValue(true);

        /// <summary>
        /// The dependency compares AllowPONumbers to the string "true". Both fields pass true, so
        /// with these values a PO number is both offered and required. Renaming AllowPONumbers
        /// would not update this string.
        /// </summary>
        [SettingsField(
            DisplayName = "Require Purchase Order Number",
            Description = "If Yes, a purchase order number will be required to submit an order.",
            IsGlobal = false)]
        [SettingsFieldDependency(dependencyInterfaceType: typeof(CheckoutSettings), dependencyFieldName: "AllowPONumbers", evaluateToValue: "true", display: true)]
        public virtual bool PONumberRequired => GetValue(true);

        [SettingsField(
            DisplayName = "Case Sensitive Promotion Codes",
            Description = "If Yes, promotion codes are case sensitive.",
            IsGlobal = false)]
        public virtual bool CaseSensitivePromotionCodes => GetValue(false);

        /// <summary>
        /// The choices come from PromotionRoundingLevel, and Order is the value passed. Per the
        /// description, the other levels round at the unit price or the order line before summing,
        /// and only order-level percent-off promotions are affected.
        /// </summary>
        [SettingsField(
            DisplayName = "Promotion Rounding Level",
            Description = "For orders that apply a percent off at the order level this will determine if rounding applies to the Unit Price before summing the order line, Order Line level before summing the order lines, or at the Order level.  This does not affect line level or shipping promotions or any promotions that use discount amounts.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(PromotionRoundingLevel))]
        public virtual PromotionRoundingLevel PromotionRoundingLevel => GetValue(PromotionRoundingLevel.Order);

        /// <summary>
        /// string.Format with "|" builds "Visa|Mastercard|American Express|Discover". Split on the
        /// ValueSeparator "|", that gives four card names. A card name that contains "|" would
        /// split in two.
        /// </summary>
        [SettingsField(
            DisplayName = "Accepted Credit Cards",
            Description = "Credit card options that will display in the payment method dropdown.",
            ControlType = SystemSettingControlType.MultipleValue,
            ValueSeparator = "|",
            IsGlobal = false)]
        public virtual string AcceptedCreditCards => GetValue(string.Format("Visa{0}Mastercard{0}American Express{0}Discover", "|"));

        /// <summary>
        /// The choices come from OrderConfirmationEmails, and UserEmail is the value passed.
        /// </summary>
        [SettingsField(
            DisplayName = "Send Order Confirmation To",
            Description = "Determines which email addresses the order confirmation email will be sent to.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(OrderConfirmationEmails))]
        public virtual OrderConfirmationEmails SendOrderConfirmationTo => GetValue(OrderConfirmationEmails.UserEmail);

        /// <summary>
        /// ControlType Toggle is set explicitly here. The other bools in this group leave
        /// ControlType unset.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable Request Delivery Date",
            Description = "If Yes, customers will be able to request a delivery date during checkout.",
            IsGlobal = false,
            ControlType = SystemSettingControlType.Toggle)]
        public virtual bool EnableRequestDeliveryDate => GetValue(false);

        /// <summary>
        /// Depends on EnableRequestDeliveryDate being "true", and that switch passes false.
        /// Following the description, the literal 90 lets a request made today pick a date up to 90
        /// days ahead. No MinValue is set, so zero or negative periods are not blocked here.
        /// </summary>
        [SettingsField(
           DisplayName = "Maximum Delivery Period",
           Description = "The maximum number of days ahead that a customer can request a delivery.",
           IsGlobal = false,
           ControlType = SystemSettingControlType.Integer)]
        [SettingsFieldDependency(typeof(CheckoutSettings), "EnableRequestDeliveryDate", "true", true)]
        public virtual int MaximumDeliveryPeriod => GetValue(90);
    }
}

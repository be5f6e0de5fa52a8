/*
 * Declares the checkout settings group under OrderManagement, covering page flow, payment methods,
 * purchase orders, promotions, confirmation emails, delivery dates, authorization increases, saved
 * cards and card lockout. Several fields depend on another field in this class; for example, the
 * authorization type and amount depend on IncreaseCreditCardAuthorizationAmount, and the lockout
 * limits depend on CreditCardLockout. EnableSavedCreditCards is made read-only by values of a
 * PaymentSettings field. Each getter reads through the inherited GetValue with the default shown,
 * and System is imported for Obsolete.
 */
using System;
using Jalnotec.Common.Data;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Checkout", SortOrder = 4)]
    public class CheckoutSettings : BaseSettingsGroup
    {
        [SettingsField(IsGlobal = false, DisplayName = "Show Subscription Signup During Checkout", Description = "If Yes, a checkbox for subscribing to a newsletter will be displayed on the checkout address page.")]
        public virtual bool ShowNewsletterSignup
        {
            get { return this.GetValue<bool>(true); }
        }

        /// <summary>
        /// This field sets ControlType Toggle explicitly. BypassAddressesPage depends on this field
        /// being "false", which makes it the only dependency in this document keyed on "false"
        /// rather than "true".
        /// </summary>
        [SettingsField(IsGlobal = false, ControlType = SystemSettingControlType.Toggle, DisplayName = "One Page Checkout", Description = "If enabled, the website will use alternate cart and checkout pages for a more streamlined checkout experience.")]
        public virtual bool OnePageCheckout
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// The dependency names OnePageCheckout with "false", which is that field's default. The
        /// condition therefore holds until one page checkout is turned on, and this field's own
        /// default of false leaves the address page in the flow.
        /// </summary>
        [SettingsFieldDependency(typeof(CheckoutSettings), "OnePageCheckout", "false", true)]
        [SettingsField(IsGlobal = false, DisplayName = "Bypass Addresses On Checkout", Description = "If Yes, the user will be directed to the Review and Pay page directly from cart, bypassing the Checkout Address page.")]
        public virtual bool BypassAddressesPage
        {
            get { return this.GetValue<bool>(false); }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Enable Credit Card as Payment Method", Description = "If Yes, credit card will be available as a payment option in the drop down menu on the Review and Pay page.")]
        public virtual bool AllowCreditCardPaymentMethod
        {
            get { return this.GetValue<bool>(true); }
        }
        
        [SettingsField(IsGlobal = false, DisplayName = "Enable Guest Checkout", Description = "If Yes, the Checkout as Guest button will be displayed in the sign in page - allowing purchases to be made without signing into a user account.")]
        public virtual bool AllowGuestCheckout
        {
            get { return this.GetValue<bool>(true); }
        }

        /// <summary>
        /// PONumberRequired below depends on this field being "true". Both default to true, so by
        /// default the PO field is offered and, according to its description, required to submit.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Enable Purchase Orders", Description = "If Yes, the PO Number field and payment terms options will be available in the payment method dropdown on Review and Pay page.")]
        public virtual bool AllowPONumbers
        {
            get { return this.GetValue<bool>(true); }
        }

        [SettingsFieldDependency(typeof(CheckoutSettings), "AllowPONumbers", "true", true)]
        [SettingsField(IsGlobal = false, DisplayName = "Require Purchase Order Number", Description = "If Yes, a purchase order number will be required to submit an order.")]
        public virtual bool PONumberRequired
        {
            get { return this.GetValue<bool>(true); }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Case Sensitive Promotion Codes", Description = "If Yes, promotion codes are case sensitive.")]
        public virtual bool CaseSensitivePromotionCodes
        {
            get { return this.GetValue<bool>(false); }
        }
        
        /// <summary>
        /// The property has the same name as its enum type. Inside the getter, C# resolves
        /// PromotionRoundingLevel.Order to the enum member, not to the property. As an example,
        /// take 10% off 3 units at 0.35 with rounding to two decimals: at Order level, the 0.105
        /// off 1.05 is rounded once, while at unit level each 0.035 is rounded before being
        /// multiplied by 3. The results differ under any rounding mode.
        /// </summary>
        [PossibleValuesForEnum(typeof(PromotionRoundingLevel))]
        [SettingsField(IsGlobal = false, DisplayName = "Promotion Rounding Level", Description = "For orders that apply a percent off at the order level this will determine if rounding applies to the Unit Price before summing the order line, Order Line level before summing the order lines, or at the Order level.  This does not affect line level or shipping promotions or any promotions that use discount amounts.")]
        public virtual PromotionRoundingLevel PromotionRoundingLevel
        {
            get { return this.GetValue<PromotionRoundingLevel>(PromotionRoundingLevel.Order); }
        }

        /// <summary>
        /// This is a MultipleValue control with ValueSeparator "|". The default string splits on
        /// that separator into four entries, and a stored value is expected in the same
        /// pipe-separated form.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Accepted Credit Cards", Description = "Credit card options that will display in the payment method dropdown.", ControlType = SystemSettingControlType.MultipleValue, ValueSeparator = "|")]
        public virtual string AcceptedCreditCards
        {
            get { return this.GetValue<string>("Visa|Mastercard|American Express|Discover"); }
        }

        /// <summary>
        /// This property is obsolete and carries no SettingsField attribute, so it is not declared
        /// as an editable field. Its replacement, SendOrderConfirmationEmails, holds a string, so
        /// it can keep more than one choice.
        /// </summary>
        [Obsolete("Use SendOrderConfirmationEmails instead")]
        [PossibleValuesForEnum(typeof(OrderConfirmationEmails))]
        public virtual OrderConfirmationEmails SendOrderConfirmationTo
        {
            get { return this.GetValue<OrderConfirmationEmails>(OrderConfirmationEmails.UserEmail); }
        }

        /// <summary>
        /// The choices come from PossibleSendOrderConfirmationToValues through a
        /// MultipleValueSelector. The default OrderConfirmationEmails.UserEmail.ToString() yields
        /// the member name "UserEmail", so this field and the obsolete enum property start from the
        /// same choice.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Send Order Confirmation To", Description = "Determines which email addresses the order confirmation email will be sent to.", ControlType = SystemSettingControlType.MultipleValueSelector)]
        [PossibleSendOrderConfirmationToValues]
        public virtual string SendOrderConfirmationEmails
        {
            get { return this.GetValue<string>(OrderConfirmationEmails.UserEmail.ToString()); }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Enable Request Delivery Date", Description = "If Yes, customers will be able to request a delivery date during checkout.", ControlType = SystemSettingControlType.Toggle)]
        public virtual bool EnableRequestDeliveryDate
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// The value counts days ahead, with a default of 90 and an Integer control. It depends on
        /// EnableRequestDeliveryDate being "true", and that field defaults to false.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Maximum Delivery Period", Description = "The maximum number of days ahead that a customer can request a delivery.", ControlType = SystemSettingControlType.Integer)]
        [SettingsFieldDependency(typeof(CheckoutSettings), "EnableRequestDeliveryDate", "true", true)]
        public virtual int MaximumDeliveryPeriod
        {
        get { return this.GetValue<int>(90); }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Allow Multiple Promotions", Description = "If Yes, multiple promotions may be applied at the order level. Note: Customers will be limited to 1 line level promotion per line regardless of this setting.", ControlType = SystemSettingControlType.Toggle)]
        public virtual bool AllowMultiplePromotions
        {
            get { return this.GetValue<bool>(true); }
        }

        /// <summary>
        /// This is the switch for the two fields below, IncreaseCreditCardAuthorizationType and
        /// AmountOfIncrease, which both depend on it being "true". It defaults to false.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Increase Credit Card Authorization Amount", Description = "Increase the total authorization amount requested to the payment gateway by a given percentage or amount above the order total. Default: No.", ControlType = SystemSettingControlType.Toggle)]
        public virtual bool IncreaseCreditCardAuthorizationAmount
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// This is a Dropdown control filled from the IncreaseType members, with Percentage as the
        /// default. The description says an amount is taken in the default currency and converted
        /// when another currency applies.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Increase Credit Card Authorization Type", Description = "Increase the authorization amount by a percentage or a static amount. If set to amount, the value is assumed to be the default currency and will converted to an alternate currency if applicable. Default: Percentage.", ControlType = SystemSettingControlType.Dropdown)]
        [PossibleValuesForEnum(typeof(IncreaseType))]
        [SettingsFieldDependency(typeof(CheckoutSettings), "IncreaseCreditCardAuthorizationAmount", "true", true)]
        public virtual IncreaseType IncreaseCreditCardAuthorizationType
        {
            get { return this.GetValue<IncreaseType>(IncreaseType.Percentage); }
        }

        /// <summary>
        /// The meaning follows IncreaseCreditCardAuthorizationType. According to the descriptions,
        /// 10 on a 200 total adds 10 percent (20) under Percentage, or adds 10 default-currency
        /// units under the amount option. The limit uses MinDoubleValue because the field is
        /// decimal, and the literal 0 in the getter is an int converted implicitly to decimal.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Amount of Increase", Description = "The numeric value entered represents the percentage or static amount added to the order total during checkout. Default: 0.", ControlType = SystemSettingControlType.Decimal, MinDoubleValue = 0.0)]
        [SettingsFieldDependency(typeof(CheckoutSettings), "IncreaseCreditCardAuthorizationAmount", "true", true)]
        public virtual decimal AmountOfIncrease
        {
            get { return this.GetValue<decimal>(0); }
        }

        /// <summary>
        /// Both ReadOnlyIfOtherSettingValue attributes key on
        /// PaymentSettings.UsePaymentSettingsIFrame, each with a different value, so either value
        /// makes this field read-only. The default is false.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Enable Saved Credit Cards", Description = "Enables the ability for customers to save credit cards for repeated use. To enable this option, you must have TokenEx, Paymetric, or Square enabled.")]
        [ReadOnlyIfOtherSettingValue(typeof(PaymentSettings), "UsePaymentSettingsIFrame", "Adyen", true)]
        [ReadOnlyIfOtherSettingValue(typeof(PaymentSettings), "UsePaymentSettingsIFrame", "Paystand", true)]
        public virtual bool EnableSavedCreditCards
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// This field sits alongside AllowCreditCardPaymentMethod (default true). The description
        /// limits its effect to customers whose default payment method is not a credit card.
        /// </summary>
        [SettingsField(IsGlobal = false, DisplayName = "Disallow Credit Cards for Terms Customers", Description = "If Yes, customers with a non-credit card default payment method will not see credit card options in the payment method selector on the checkout page.")]
        public virtual bool DisallowCreditCardsForTermsCustomers
        {
            get { return this.GetValue<bool>(false); }
        }

        [SettingsField(IsGlobal = false, DisplayName = "Enable eCheck as Payment Method", Description = "If Yes, eChecks will be available as a payment option in the drop down menu on the Review and Pay page.")]
        public virtual bool EnableECheckPaymentMethod
        {
            get { return this.GetValue<bool>(true); }
        }

        /// <summary>
        /// The three lockout fields are the only IsGlobal fields in this class. Read from their
        /// descriptions and defaults, 5 failed attempts would lock a user out for 5 minutes, but
        /// both limits depend on this switch, which defaults to false.
        /// </summary>
        [SettingsField(IsGlobal = true, DisplayName = "Credit Card Lockout", Description = "Determines if a user can be locked out for using incorrect credit card information.")]
        public virtual bool CreditCardLockout
        {
            get { return this.GetValue<bool>(false); }
        }

        /// <summary>
        /// The value is a count of failed attempts, with a default of 5. No MinValue is declared.
        /// </summary>
        [SettingsField(IsGlobal = true, DisplayName = "Max Failed Attempts to Lockout", Description = "Determines how many unsuccessful credit card attempts are allowed before a user is locked out.")]
        [SettingsFieldDependency(typeof(CheckoutSettings), "CreditCardLockout", "true", true)]
        public virtual int MaxFailedAttemptsToLockout
        {
            get { return this.GetValue<int>(5); }
        }

        /// <summary>
        /// The unit is minutes, as the display name states, with a default of 5.
        /// </summary>
        [SettingsField(IsGlobal = true, DisplayName = "Lockout Time (minutes)", Description = "Determines how many minutes a user will be locked out for.")]
        [SettingsFieldDependency(typeof(CheckoutSettings), "CreditCardLockout", "true", true)]
        public virtual int LockoutTimeInMinutes
        {
            get { return this.GetValue<int>(5); }
        }
    }
}

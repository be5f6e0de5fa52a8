/*
 * Copies cart and checkout options from six injected system setting groups into a
 * GetCartSettingsResult and passes it on. The parameter is not read and there is no failure path,
 * so every call sets the same seventeen result fields from the injected settings.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartSettingsHandler
{
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetCartSettings))]
    public sealed class GetCartSettings : HandlerBase<GetSettingsParameter, GetCartSettingsResult>
    {
        /// <summary>
        /// Each field holds one settings group. Checkout settings supply eight of the seventeen
        /// values, and the rest come from the cart, budgets and approval, requisitions, payment and
        /// shipping groups.
        /// </summary>
        private readonly Core.SystemSetting.Groups.OrderManagement.CartSettings cartSettings;
        private readonly Core.SystemSetting.Groups.OrderManagement.CheckoutSettings checkoutSettings;
        private readonly Core.SystemSetting.Groups.OrderManagement.BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;
        private readonly Core.SystemSetting.Groups.OrderManagement.RequisitionsSettings requisitionsSettings;
        private readonly Core.SystemSetting.Groups.OrderManagement.PaymentSettings paymentSettings;
        private readonly Core.SystemSetting.Groups.Shipping.ShippingGeneralSettings shippingGeneralSettings;

        /// <summary>
        /// All six groups arrive through the constructor, so the values the handler reports are
        /// those of the instances it was given.
        /// </summary>
        public GetCartSettings(
            Core.SystemSetting.Groups.OrderManagement.CartSettings cartSettings,
            Core.SystemSetting.Groups.OrderManagement.CheckoutSettings checkoutSettings,
            Core.SystemSetting.Groups.OrderManagement.BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings,
            Core.SystemSetting.Groups.OrderManagement.RequisitionsSettings requisitionsSettings,
            Core.SystemSetting.Groups.OrderManagement.PaymentSettings paymentSettings,
            Core.SystemSetting.Groups.Shipping.ShippingGeneralSettings shippingGeneralSettings)
        {
            this.cartSettings = cartSettings;
            this.checkoutSettings = checkoutSettings;
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            this.requisitionsSettings = requisitionsSettings;
            this.paymentSettings = paymentSettings;
            this.shippingGeneralSettings = shippingGeneralSettings;
        }

        public override int Order => 500;

        public override GetCartSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetCartSettingsResult result)
        {
            // Result names often differ from the setting names they read: CanRequisition reads
            // RequisitionsSettings.Enabled and CanEditCostCode reads AllowCostCodeEdit.
            result.CanRequestDeliveryDate = this.checkoutSettings.EnableRequestDeliveryDate;
            result.CanRequisition = this.requisitionsSettings.Enabled;
            result.CanEditCostCode = this.budgetsAndOrderApprovalSettings.AllowCostCodeEdit;
            result.MaximumDeliveryPeriod = this.checkoutSettings.MaximumDeliveryPeriod;
            result.ShowCostCode = this.budgetsAndOrderApprovalSettings.ShowCostCode;
            // ShowPoNumber and RequiresPoNumber come from two separate checkout flags,
            // AllowPONumbers and PONumberRequired, so neither is derived from the other.
            result.ShowPoNumber = this.checkoutSettings.AllowPONumbers;
            result.ShowPayPal = this.paymentSettings.ShowPayPal;
            // The credit card flag comes from checkout settings, while the PayPal flag comes from
            // payment settings.
            result.ShowCreditCard = this.checkoutSettings.AllowCreditCardPaymentMethod;
            result.ShowTaxAndShipping = this.cartSettings.ShowTaxAndShipping;
            // ShowLineNotes reads the cart setting ShowOrderLineNotes.
            result.ShowLineNotes = this.cartSettings.ShowOrderLineNotes;
            result.ShowNewsletterSignup = this.checkoutSettings.ShowNewsletterSignup;
            result.RequiresPoNumber = this.checkoutSettings.PONumberRequired;
            result.AddToCartPopupTimeout = this.cartSettings.AddToCartPopupTimeout;
            // The pick-up date flag is the only value taken from shipping settings.
            result.EnableRequestPickUpDate = this.shippingGeneralSettings.EnableRequestPickUpDate;
            // Saved card options are split between checkout settings, for EnableSavedCreditCards,
            // and payment settings, for BypassCvvForSavedCards.
            result.EnableSavedCreditCards = this.checkoutSettings.EnableSavedCreditCards;
            result.BypassCvvForSavedCards = this.paymentSettings.BypassCvvForSavedCards;
            result.OnePageCheckout = this.checkoutSettings.OnePageCheckout;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

/*
 * Copies cart-related values from five injected settings groups onto the settings result, one
 * property each, and then passes the result to the next handler. It does no lookups of its own and
 * keeps no state beyond the settings objects given at construction. The values therefore reflect
 * whatever those objects hold when Execute runs.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    [DependencyName("GetCartSettingsHandler")]
    public class GetCartSettingsHandler : HandlerBase<GetSettingsParameter, GetCartSettingsResult>
    {
        public override int Order => 500;

        /// <summary>
        /// These are supplied by the constructor and read only inside Execute.
        /// </summary>
        protected readonly CartSettings CartSettings;
        protected readonly CheckoutSettings CheckoutSettings;
        protected readonly BudgetsAndOrderApprovalSettings BudgetsAndOrderApprovalSettings;
        protected readonly RequisitionsSettings RequisitionsSettings;
        protected readonly PaymentSettings PaymentSettings;

        public GetCartSettingsHandler(CartSettings cartSettings, CheckoutSettings checkoutSettings, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings, RequisitionsSettings requisitionsSettings, PaymentSettings paymentSettings)
        {
            this.CartSettings = cartSettings;
            this.CheckoutSettings = checkoutSettings;
            this.BudgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            this.RequisitionsSettings = requisitionsSettings;
            this.PaymentSettings = paymentSettings;
        }

        public override GetCartSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetCartSettingsResult result)
        {
            // Checkout settings feed the delivery date, maximum delivery period, PO number, PO
            // requirement, credit card and newsletter values. The budget group feeds both
            // cost-code flags, and the requisition and payment groups each feed one flag. Cart
            // settings feed tax and shipping, line notes and the popup timeout.
            result.CanRequestDeliveryDate = this.CheckoutSettings.EnableRequestDeliveryDate;
            result.CanRequisition = this.RequisitionsSettings.Enabled;
            result.CanEditCostCode = this.BudgetsAndOrderApprovalSettings.AllowCostCodeEdit;
            result.MaximumDeliveryPeriod = this.CheckoutSettings.MaximumDeliveryPeriod;
            result.ShowCostCode = this.BudgetsAndOrderApprovalSettings.ShowCostCode;
            result.ShowPoNumber = this.CheckoutSettings.AllowPONumbers;
            result.ShowPayPal = this.PaymentSettings.ShowPayPal;
            result.ShowCreditCard = this.CheckoutSettings.AllowCreditCardPaymentMethod;
            result.ShowTaxAndShipping = this.CartSettings.ShowTaxAndShipping;
            result.ShowLineNotes = this.CartSettings.ShowOrderLineNotes;
            result.ShowNewsletterSignup = this.CheckoutSettings.ShowNewsletterSignup;
            result.RequiresPoNumber = this.CheckoutSettings.PONumberRequired;
            result.AddToCartPopupTimeout = this.CartSettings.AddToCartPopupTimeout;
            // All thirteen properties are set before the chain continues, so the next handler
            // receives them filled in.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

/*
 * Sets the result's capability and display flags from site settings, the current user's role and
 * the customers in the site context. Most flags copy a setting directly. Saving, quoting, cost
 * code display and the PO-number requirement also depend on the user, the cart status, a
 * salesperson record or the context customers.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;

    [DependencyName(nameof(PopulateSettings))]
    public sealed class PopulateSettings : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly IAuthenticationService authenticationService;
        private readonly CartSettings cartSettings;
        private readonly BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;
        private readonly CustomerDefaultsSettings customerDefaultsSettings;
        private readonly RfqSettings rfqSettings;
        private readonly CheckoutSettings checkoutSettings;
        private readonly PaymentSettings paymentSettings;

        public PopulateSettings(
            IAuthenticationService authenticationService,
            CartSettings cartSettings,
            BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings,
            CustomerDefaultsSettings customerDefaultsSettings,
            RfqSettings rfqSettings,
            CheckoutSettings checkoutSettings,
            PaymentSettings paymentSettings)
        {
            this.authenticationService = authenticationService;
            this.cartSettings = cartSettings;
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            this.customerDefaultsSettings = customerDefaultsSettings;
            this.rfqSettings = rfqSettings;
            this.checkoutSettings = checkoutSettings;
            this.paymentSettings = paymentSettings;
        }

        public override int Order => 1500;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            // The signed-in profile is preferred over the remembered one; with neither, the user
            // is treated as not a requisitioner.
            var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            var isRequisitioner = userProfile != null && authenticationService.IsUserInRole(userProfile.UserName, "Requisitioner");
            // Saving is offered only for a cart whose status is exactly "Cart"; any other status
            // gives false, as does a requisitioner.
            result.CanSaveOrder = cartSettings.SavedOrdersEnabled && result.Cart.Status == "Cart" && !isRequisitioner;

            // Quotes need a salesperson whose number matches the default Salesman setting and who
            // is linked to a user profile; with no match, FirstOrDefault yields null and
            // CanRequestQuote is false.
            var salespersons = unitOfWork.GetRepository<Jalnotec.Data.Entities.Salesperson>().GetTable();
            var salesman = salespersons.FirstOrDefault(o => o.SalespersonNumber == customerDefaultsSettings.Salesman);

            result.CanRequestQuote = rfqSettings.Enabled && salesman != null && salesman.UserProfileId.HasValue && !isRequisitioner;
            result.CanEditCostCode = budgetsAndOrderApprovalSettings.AllowCostCodeEdit;
            // The cost code is shown only when the site context has a bill-to and the setting
            // allows it.
            result.ShowCostCode = SiteContext.Current.BillTo != null && budgetsAndOrderApprovalSettings.ShowCostCode;
            result.ShowPoNumber = checkoutSettings.AllowPONumbers;
            result.ShowPayPal = paymentSettings.ShowPayPal;
            result.ShowCreditCard = checkoutSettings.AllowCreditCardPaymentMethod;
            result.ShowECheck = checkoutSettings.EnableECheckPaymentMethod;
            result.ShowTaxAndShipping = cartSettings.ShowTaxAndShipping;
            result.ShowLineNotes = cartSettings.ShowOrderLineNotes;
            result.ShowNewsletterSignup = checkoutSettings.ShowNewsletterSignup;
            // A PO number is required when any of three sources asks for it: the checkout setting,
            // the context bill-to or the context ship-to; a missing customer counts as not
            // requiring one.
            result.RequiresPoNumber = checkoutSettings.PONumberRequired || (SiteContext.Current.BillTo?.IsPoRequired ?? false) || (SiteContext.Current.ShipTo?.IsPoRequired ?? false);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

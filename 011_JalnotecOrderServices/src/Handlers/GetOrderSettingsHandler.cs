/*
 * Builds the order-related storefront settings for the GetSettings chain. Most flags are copied
 * from the order history, cart and budget settings. Two values depend on the current user: quick
 * order is allowed when someone is signed in or the storefront needs no sign-in for carts, prices
 * or browsing, and ShowOrders is turned off for a signed-in user in the "Requisitioner" role.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Order.SystemSettings;

    [DependencyName("GetOrderSettingsHandler")]
    public class GetOrderSettingsHandler : HandlerBase<GetSettingsParameter, GetOrderSettingsResult>
    {
        protected readonly OrderHistorySettings OrderHistorySettings;
        protected readonly CartSettings CartSettings;
        protected readonly BudgetsAndOrderApprovalSettings BudgetsAndOrderApprovalSettings;
        protected readonly SecuritySettings SecuritySettings;
        protected readonly IAuthenticationService AuthenticationService;

        /// <summary>
        /// Order 500 sets this handler's place in the GetSettings handler chain.
        /// </summary>
        public override int Order => 500;

        public GetOrderSettingsHandler(OrderHistorySettings orderHistorySettings, CartSettings cartSettings, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings, SecuritySettings securitySettings, IAuthenticationService authenticationService)
        {
            this.OrderHistorySettings = orderHistorySettings;
            this.CartSettings = cartSettings;
            this.BudgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            this.SecuritySettings = securitySettings;
            this.AuthenticationService = authenticationService;
        }

        public override GetOrderSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetOrderSettingsResult result)
        {
            result.AllowCancellationRequest = this.OrderHistorySettings.AllowCancellationRequest;
            result.AllowRma = this.OrderHistorySettings.RmaEnabled;
            result.AllowQuickOrder = this.IsQuickOrderAllowed();
            result.CanReorderItems = this.OrderHistorySettings.ReorderEnabled;
            result.CanOrderUpload = this.CartSettings.OrderUploadEnabled;
            result.ShowCostCode = this.BudgetsAndOrderApprovalSettings.ShowCostCode;
            result.ShowPoNumber = this.OrderHistorySettings.ShowPoNumber;
            result.ShowTermsCode = this.OrderHistorySettings.ShowTermsCode;
            result.ShowErpOrderNumber = this.OrderHistorySettings.ShowErpOrderNumber;
            result.ShowOrderStatus = this.OrderHistorySettings.ShowOrderStatus;
            result.LookBackDays = this.OrderHistorySettings.LookBackDays;

            // With no user profile, ShowOrders is not assigned here and keeps whatever value the
            // result already held.
            if (SiteContext.Current.UserProfile != null)
                result.ShowOrders = !this.AuthenticationService.IsUserInRole(SiteContext.Current.UserProfile.UserName, "Requisitioner");

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so a signed-in user always gets true. An anonymous
        /// user gets true only when StorefrontAccess is none of the three sign-in-required values.
        /// For example, an anonymous visitor under SignInRequiredToAddToCart gets false.
        /// </summary>
        protected virtual bool IsQuickOrderAllowed() =>
            SiteContext.Current.UserProfile != null
            || this.SecuritySettings.StorefrontAccess != StorefrontAccess.SignInRequiredToAddToCartOrSeePrices
            && this.SecuritySettings.StorefrontAccess != StorefrontAccess.SignInRequiredToAddToCart
            && this.SecuritySettings.StorefrontAccess != StorefrontAccess.SignInRequiredToBrowse;
    }
}

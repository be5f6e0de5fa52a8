/*
 * Hides the saved-payments page when saved credit cards are switched off in checkout settings, or
 * when an impersonation cookie is present. Either case returns the base not-enabled result;
 * otherwise Execute returns null and the page proceeds.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Account.Content
{
    public class MySavedPaymentsPageIsEnabledFilter : IsEnabledFilter<MySavedPaymentsPage>
    {
        protected readonly CheckoutSettings CheckoutSettings;
        protected readonly ICookieManager CookieManager;

        public MySavedPaymentsPageIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, CheckoutSettings checkoutSettings)
            : base(actionResultFactory, unitOfWorkFactory)
        {
            this.CheckoutSettings = checkoutSettings;
            // The cookie manager is resolved through the global dependency locator when the filter
            // is constructed, not injected like the other dependencies.
            this.CookieManager = Common.Dependencies.DependencyLocator.Current.GetInstance<ICookieManager>();
        }

        public override FilterResult Execute(MySavedPaymentsPage page)
        {
            // The settings check comes first, so the cookie is read only when saved cards are
            // enabled.
            if (!this.CheckoutSettings.EnableSavedCreditCards)
            {
                return this.NotEnabledResult();
            }

            if (IsImpersonatedUser())
            {
                return NotEnabledResult();
            }

            return null;
        }

        /// <summary>
        /// Any non-empty "ImpersonateUserId" cookie counts as impersonation; its value is not
        /// looked up or checked.
        /// </summary>
        private bool IsImpersonatedUser()
        {
            var impersonatedUserId = this.CookieManager.Get("ImpersonateUserId");

            return !string.IsNullOrEmpty(impersonatedUserId);
        }
    }
}

/*
 * Sends the invoice history page to a Billtrust invoice URL when the site context has both a
 * bill-to and a user profile and the Billtrust SSO setting for invoice history is on. Otherwise it
 * returns null and adds no result of its own.
 */
namespace Jalnotec.Invoice.Spire
{
    using System.Net;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Sso;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Core.Spire;

    public sealed class InvoiceHistoryBilltrustRedirectNavigationFilter : BaseNavigationFilter
    {
        private BilltrustSsoSettings billtrustSsoSettings;

        private IBillTrustProvider billTrustProvider;

        public InvoiceHistoryBilltrustRedirectNavigationFilter(BilltrustSsoSettings billtrustSsoSettings, IBillTrustProvider billTrustProvider)
        {
            this.billtrustSsoSettings = billtrustSsoSettings;
            this.billTrustProvider = billTrustProvider;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            // All three checks must pass. An anonymous visitor, or one with no bill-to, gets null
            // even when the setting is on.
            if (SiteContext.Current.BillTo != null && SiteContext.Current.UserProfileDto != null && this.billtrustSsoSettings.EnableBilltrustSsoForInvoiceHistory)
            {
                // A 302 Found status with the provider's URL redirects the browser, and
                // DisplayLink true keeps the link visible.
                return new NavigationFilterResult
                {
                    DisplayLink = true,
                    RedirectTo = this.billTrustProvider.GetBillTrustInvoiceUrl(),
                    StatusCode = HttpStatusCode.Found
                };
            }

            return null;
        }
    }
}

/*
 * Prepares the invoice history page for each request. When a bill-to and a user profile are
 * present in the site context and Billtrust SSO is enabled for invoice history, it points the page
 * at the Billtrust invoice URL and opens it in a new tab. Otherwise the page keeps its default
 * link.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Sso;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Invoice.Content
{
    public class InvoicesPagePreparer : GenericPreparer<InvoicesPage>
    {
        private BilltrustSsoSettings billTrustSsoSettings;
        private IBillTrustProvider billTrustProvider;

        public InvoicesPagePreparer(
            ITranslationLocalizer translationLocalizer,
            SecuritySettings securitySettings,
            BilltrustSsoSettings billtrustSsoSettings,
            IBillTrustProvider billTrustProvider,
            IUrlHelper urlHelper)
            : base(translationLocalizer, securitySettings, urlHelper)
        {
            this.billTrustSsoSettings = billtrustSsoSettings;
            this.billTrustProvider = billTrustProvider;
        }

        public override void Prepare(InvoicesPage contentItemModel)
        {
            // All three checks must pass. If any one is missing, nothing is set and the page's
            // default link stays.
            if (SiteContext.Current.BillTo != null &&
                SiteContext.Current.UserProfileDto != null &&
                this.billTrustSsoSettings.EnableBilltrustSsoForInvoiceHistory)
            {
                // The URL comes from the provider. The new-tab flag is set with it so the external
                // site opens separately.
                contentItemModel.CustomUrl = this.billTrustProvider.GetBillTrustInvoiceUrl();
                contentItemModel.OpenInNewTab = true;
            }
        }
    }
}

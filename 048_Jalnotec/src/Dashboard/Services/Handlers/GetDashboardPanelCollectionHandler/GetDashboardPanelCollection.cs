/*
 * Builds the dashboard panel list from the visible child pages of the My Account page. When
 * invoice SSO is enabled, it may first point the invoices page at an external invoice URL. That
 * happens only when the site context has both a bill-to and a user profile. Each remaining page
 * becomes a panel DTO holding its type, title, URL and new-tab flag. The list is stored on the
 * result, and the result is passed to the next handler so later handlers can extend or change it.
 */
namespace Jalnotec.Dashboard.Services.Handlers.GetDashboardPanelCollectionHandler
{
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Sso;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Dashboard.Services.Dtos;
    using Jalnotec.Dashboard.Services.Parameters;
    using Jalnotec.Dashboard.Services.Results;
    using Jalnotec.Invoice.Content;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Routing;
    using System.Collections.Generic;
    using System.Linq;

    [DependencyName("GetDashboardPanelCollection")]
    public sealed class GetDashboardPanelCollection : HandlerBase<GetDashboardPanelCollectionParameter, GetDashboardPanelCollectionResult>
    {
        private readonly IContentHelper contentHelper;
        private readonly IUrlProvider urlProvider;
        private readonly BilltrustSsoSettings billtrustSsoSettings;
        private readonly IBillTrustProvider billTrustProvider;

        public GetDashboardPanelCollection(
            IContentHelper contentHelper,
            IUrlProvider urlProvider,
            BilltrustSsoSettings billtrustSsoSettings,
            IBillTrustProvider billTrustProvider)

        {
            this.contentHelper = contentHelper;
            this.urlProvider = urlProvider;
            this.billtrustSsoSettings = billtrustSsoSettings;
            this.billTrustProvider = billTrustProvider;
        }

        public override int Order => 500;

        public override GetDashboardPanelCollectionResult Execute(IUnitOfWork unitOfWork, GetDashboardPanelCollectionParameter parameter, GetDashboardPanelCollectionResult result)
        {
            IEnumerable<ContentPage> contentPages = null;
            List<DashboardPanelDto> panels = new List<DashboardPanelDto>();

            var page = this.contentHelper.GetPage<MyAccountPage>();

            // If the page is missing, has no variant key or has DisplayLink off, the panel list
            // stays empty. The result then gets an empty list, not null.
            if (page?.Page?.VariantKey != null && page.DisplayLink)
            {
                // Pages flagged ExcludeFromNavigation are dropped, so they never become panels.
                contentPages = this.contentHelper.GetChildPagesForVariantKey<ContentPage>(page.Page.VariantKey.Value).Where(x => !x.ExcludeFromNavigation);

                // The match is on the exact runtime type, so a subclass of InvoicesPage would not
                // be picked.
                var invoicesPage = contentPages.FirstOrDefault(o => o.GetType() == typeof(InvoicesPage));

                if (invoicesPage != null && SiteContext.Current.BillTo != null && SiteContext.Current.UserProfileDto != null && this.billtrustSsoSettings.EnableBilltrustSsoForInvoiceHistory)
                {
                    invoicesPage.CustomUrl = this.billTrustProvider.GetBillTrustInvoiceUrl();
                    invoicesPage.OpenInNewTab = true;
                }

                // Each visible child page yields one panel, in the order the content helper
                // returned the pages.
                panels = contentPages.Select(x => new DashboardPanelDto
                {
                    Type = x.GetType(),
                    Text = x.Title,
                    Url = string.IsNullOrWhiteSpace(x.CustomUrl) ? this.urlProvider.PrepareUrl(x.Url) : x.CustomUrl,
                    OpenInNewTab = x.OpenInNewTab ?? false
                }).ToList();
            }

            result.DashboardPanels = panels;

            // The result is always forwarded, whether or not any panels were built.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

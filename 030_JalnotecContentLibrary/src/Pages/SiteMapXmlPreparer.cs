/*
 * Prepares the SiteMapXml content item before rendering. It fills in the default page size, the
 * category menu links and an absolute URL prefix. The settings come from repositories of a unit of
 * work obtained once in the constructor. Category links are left out when the site requires
 * sign-in to browse.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using Jalnotec.WebFramework.Routing;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    public class SiteMapXmlPreparer : GenericPreparer<SiteMapXml>
    {
        protected readonly IContentHelper ContentHelper;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IUrlProvider UrlProvider;
        protected readonly ICatalogLinkProvider CatalogLinkProvider;

        public SiteMapXmlPreparer(
            IContentHelper contentHelper,
            IContextProvider contextProvider, 
            ITranslationLocalizer translationLocalizer,
            IUnitOfWorkFactory unitOfWorkFactory,
            IUrlProvider urlProvider,
            ICatalogLinkProvider catalogLinkProvider)
                : base(contextProvider, translationLocalizer)
        {
            this.ContentHelper = contentHelper;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.UrlProvider = urlProvider;
            this.CatalogLinkProvider = catalogLinkProvider;
        }

        public override void Prepare(SiteMapXml contentItem)
        {
            var applicationSettingRepository = UnitOfWork.GetTypedRepository<IApplicationSettingRepository>();
            var webSiteConfigurationRepository = UnitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>();

            // The page size is copied from the "Web_DefaultPageSize" application setting.
            contentItem.DefaultPageSize = applicationSettingRepository.GetOrCreateByName<int>("Web_DefaultPageSize");

            var websiteNavigationSetting = webSiteConfigurationRepository
                .GetOrCreateByName<string>("WebsiteNavigation");

            // Only the exact value "SignInRequiredToBrowse", ignoring case, suppresses category
            // links. Otherwise up to the provider call with 10 is used.
            if (!websiteNavigationSetting.EqualsIgnoreCase("SignInRequiredToBrowse"))
            {
                contentItem.CategoryMenuLinks = CatalogLinkProvider.GetCategoryMenuLinks(10);
            }
            else
            {
                // An empty read-only collection is set rather than null, so the item always gets a
                // collection.
                contentItem.CategoryMenuLinks = new ReadOnlyCollection<NavLinkDto>(new List<NavLinkDto>());
            }

            // DomainName may hold several comma-separated domains, and only the first is used:
            // "a.example,b.example" gives "a.example". The prefix always uses http.
            var websiteDomainName = ContextProvider.CurrentWebSite.DomainName.Split(',').FirstOrDefault();
            contentItem.UrlPrefix = "http://" + websiteDomainName;
        }
    }
}

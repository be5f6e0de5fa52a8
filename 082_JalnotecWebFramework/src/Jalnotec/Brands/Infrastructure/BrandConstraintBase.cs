/*
 * Shared base for the brand route constraints that holds the catalog URL settings. It decides
 * whether brands are enabled for the website found from the request's referrer or host.
 */
using System;
using System.Web;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Exceptions;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Catalog.SystemSettings;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.Brands.Infrastructure
{
    public class BrandConstraintBase
    {
        protected readonly CatalogUrlSettings CatalogUrlSettings;

        protected BrandConstraintBase(CatalogUrlSettings catalogUrlSettings)
        {
            this.CatalogUrlSettings = catalogUrlSettings;
        }

        protected bool BrandsEnabled(HttpContextBase httpContext)
        {
            try
            {
                // The website is looked up on every call through the static dependency locator,
                // not through services injected into the subclasses.
                Guid websiteId = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IWebsiteRepository>().GetIdUsingReferrerOrHost(httpContext);
                return SettingsGroupProvider.Current.Get<CatalogGeneralSettings>(websiteId).EnableBrands;
            }
            catch (WebSiteForDomainNotFoundException)
            {
                // A domain with no website makes brand routes fail to match instead of failing the
                // request; other exceptions propagate.
                return false;
            }
        }
    }
}

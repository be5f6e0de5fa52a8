/*
 * Provides the shared check for brand route constraints: it resolves the website from the request
 * and reads whether brands are enabled there, keeping the catalog URL settings for subclasses.
 */
namespace Jalnotec.Brands.Infrastructure
{
    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Repositories.Interfaces;
    using System.Web;

    public class BrandConstraintBase
    {
        protected readonly CatalogUrlSettings CatalogUrlSettings;

        protected BrandConstraintBase(CatalogUrlSettings catalogUrlSettings)
        {
            this.CatalogUrlSettings = catalogUrlSettings;
        }

        /// <summary>
        /// The website id comes from the referrer or host through a repository fetched from the
        /// service locator; if no website matches the domain, brands count as disabled, and any
        /// other exception propagates.
        /// </summary>
        protected bool BrandsEnabled(HttpContextBase httpContext)
        {
            try
            {
                var websiteId = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IWebsiteRepository>().GetIdUsingReferrerOrHost(httpContext);
                var catalogGeneralSettings = SettingsGroupProvider.Current.Get<CatalogGeneralSettings>(websiteId);

                return catalogGeneralSettings.EnableBrands;
            }
            catch (WebSiteForDomainNotFoundException)
            {
                return false;
            }
        }
    }
}

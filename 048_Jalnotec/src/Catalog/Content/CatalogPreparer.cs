/*
 * Base preparer for catalog content models. It resolves the current request path to a catalog page
 * model through the API controller and builds absolute https URLs from the site's configured
 * domain. Both constructors keep the dependency locator and take one unit of work from the factory
 * when the preparer is built.
 */
namespace Jalnotec.Catalog.Content
{
    using Jalnotec.Catalog.WebApi.V1;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WebFramework.Content;

	using System.Web.Http.Results;

	using IUrlHelper = Jalnotec.Core.WebApi.Interfaces.IUrlHelper;

	public class CatalogPreparer<T> : GenericPreparer<T> where T : ContentItemModel
    {
        protected readonly IDependencyLocator DependencyLocator;
        protected readonly IUnitOfWork UnitOfWork;

        public CatalogPreparer(IUnitOfWorkFactory unitOfWorkFactory, ITranslationLocalizer translationLocalizer, IDependencyLocator dependencyLocator, SecuritySettings securitySettings, IUrlHelper urlHelper)
            : base(translationLocalizer)
        {
            this.DependencyLocator = dependencyLocator;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public CatalogPreparer(IUnitOfWorkFactory unitOfWorkFactory, ITranslationLocalizer translationLocalizer, IDependencyLocator dependencyLocator)
            : base(translationLocalizer)
        {
            this.DependencyLocator = dependencyLocator;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <summary>
        /// Waits synchronously on the API call; anything other than a 200 result carrying a catalog
        /// page model gives null.
        /// </summary>
        protected virtual CatalogPageModel GetCategoryInfo() =>
			(this.DependencyLocator.GetInstance<CategoriesV1Controller>()
				.GetAsync(HttpContextProvider.Current.HttpContext.Request.Path).Result as OkNegotiatedContentResult<CatalogPageModel>)?.Content;

        protected virtual string CreateAbsoluteUrl(string path)
        {
            // Uses the first entry of the comma- or semicolon-separated domain list, trimmed and
            // lowercased, so a domain setting of "Main; Alt" gives the host "main".
            var definedHostName = SiteContext.Current.WebsiteDto.DomainName.Split(',', ';')[0].Trim().ToLower();
            return "https://" + definedHostName + (path.IsBlank() || path.StartsWith("/") ? path : "/" + path);
        }
    }
}

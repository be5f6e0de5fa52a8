/*
 * For website-wide cross-sell requests, sets result.CrossSellQuery to the current website's active
 * cross-sells and records the brand setting in the per-request cache. Requests for one product's
 * cross-sells pass straight through to GetProductCrossSellQuery at Order 700.
 */
using System;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Catalog.Services.Handlers.GetCrossSellCollectionHandler
{
    [DependencyName("GetWebsiteCrossSellQuery")]
    public sealed class GetWebsiteCrossSellQuery : HandlerBase<GetCrossSellCollectionParameter, GetCrossSellCollectionResult>
    {
        /// <summary>
        /// Both dependencies are lazy, so product-level requests that return early never resolve
        /// them.
        /// </summary>
        private readonly Lazy<CatalogGeneralSettings> _catalogGeneralSettings;
        private readonly Lazy<IPerRequestCacheManager> _perRequestCacheManager;

        public override int Order => 600;

        public GetWebsiteCrossSellQuery(Lazy<CatalogGeneralSettings> catalogGeneralSettings, Lazy<IPerRequestCacheManager> perRequestCacheManager)
        {
            this._catalogGeneralSettings = catalogGeneralSettings;
            this._perRequestCacheManager = perRequestCacheManager;
        }

        public override GetCrossSellCollectionResult Execute(IUnitOfWork unitOfWork, GetCrossSellCollectionParameter parameter, GetCrossSellCollectionResult result)
        {
            if (!parameter.WebCrossSell)
            {
                return base.NextHandler.Execute(unitOfWork, parameter, result);
            }
            
            // Stores the EnableBrands flag under the key "CatalogGeneralSettings_EnableBrands" for
            // the rest of the current request only.
            this._perRequestCacheManager.Value.Add("CatalogGeneralSettings_EnableBrands", this._catalogGeneralSettings.Value.EnableBrands);

            // Scoped by SiteContext.Current, so the same request on another website yields that
            // website's cross-sells.
            result.CrossSellQuery = unitOfWork.GetTypedRepository<IProductRepository>().GetActiveWebsiteCrossSells(SiteContext.Current.WebsiteDto.Id);

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

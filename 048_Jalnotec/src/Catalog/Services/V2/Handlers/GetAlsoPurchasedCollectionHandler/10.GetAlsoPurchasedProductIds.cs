/*
 * First step of the also-purchased pipeline: it fixes the page size, asks the shared search helper
 * for ids of products bought alongside the requested product, and keeps both the full ranked list
 * and the visible subset on the result. The visible ids are put in the rank order of the full list
 * and paged before the next handler runs. With no visible ids the chain stops here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Catalog.Services.V2.Utilities;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetAlsoPurchasedCollectionHandler
{
    [DependencyName("GetAlsoPurchasedProductIds")]
    public sealed class GetAlsoPurchasedProductIds : HandlerBase<GetAlsoPurchasedCollectionParameter, GetAlsoPurchasedCollectionResult>
    {
        private readonly IProductSearchProvider productSearchProvider;
        private readonly StorefrontApiSettings storefrontApiSettings;
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public GetAlsoPurchasedProductIds(IProductSearchProvider productSearchProvider, StorefrontApiSettings storefrontApiSettings, CatalogGeneralSettings catalogGeneralSettings)
        {
            this.productSearchProvider = productSearchProvider;
            this.storefrontApiSettings = storefrontApiSettings;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public override int Order => 500;

        public override GetAlsoPurchasedCollectionResult Execute(IUnitOfWork unitOfWork, GetAlsoPurchasedCollectionParameter parameter, GetAlsoPurchasedCollectionResult result)
        {
            parameter.DefaultPageSize = this.storefrontApiSettings.DefaultPageSize;
            // A configured products-API page size for the requested value wins. When it yields
            // null, the storefront default is used, and that number is passed to the helper below.
            parameter.PageSize = this.catalogGeneralSettings.GetProductsApiPageSize(parameter.PageSize) ?? this.storefrontApiSettings.DefaultPageSize;

            (result.AllAlsoPurchasedProductIds, result.VisibleAlsoPurchasedProductIds) = SharedFunctions.GetAlsoPurchasedProductIds(unitOfWork, this.productSearchProvider, new List<Guid> { parameter.ProductId }, parameter.PageSize.Value);
            if (result.VisibleAlsoPurchasedProductIds.IsNullOrEmpty())
            {
                return result;
            }

            // Sorts the visible ids by their position in the full list, so the helper's ranking
            // survives paging; an id missing from the full list gets IndexOf -1 and sorts first.
            result.VisibleAlsoPurchasedProductIds = this.ApplyPaging(unitOfWork, parameter, result, result.VisibleAlsoPurchasedProductIds.OrderBy(o => result.AllAlsoPurchasedProductIds.IndexOf(o)).AsQueryable()).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

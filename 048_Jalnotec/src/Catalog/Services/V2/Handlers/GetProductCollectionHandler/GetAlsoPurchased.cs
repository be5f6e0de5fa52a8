/*
 * Fills a product collection request with products bought alongside the items in a cart, when the
 * request asks for them. It resolves the page size, finds the cart from the request or from the
 * current cart order, and reads that cart's order lines for product ids. It asks SharedFunctions
 * for the also-purchased ids, then orders and pages them into parameter.ProductIds for the next
 * handler. Any step that finds nothing returns the result at once without calling the next
 * handler.
 */
namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Catalog.Services.V2.Utilities;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(GetAlsoPurchased))]
    public sealed class GetAlsoPurchased : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        /// <summary>
        /// The dependencies are Lazy, so none of them is resolved when the request flag is off and
        /// the handler only passes the request on.
        /// </summary>
        private readonly Lazy<ICartOrderProviderFactory> cartOrderProviderFactory;
        private readonly Lazy<IProductSearchProvider> productSearchProvider;
        private readonly Lazy<StorefrontApiSettings> storefrontApiSettings;
        private readonly Lazy<CatalogGeneralSettings> catalogGeneralSettings;

        public GetAlsoPurchased(Lazy<ICartOrderProviderFactory> cartOrderProviderFactory, Lazy<IProductSearchProvider> productSearchProvider, Lazy<StorefrontApiSettings> storefrontApiSettings, Lazy<CatalogGeneralSettings> catalogGeneralSettings)
        {
            this.cartOrderProviderFactory = cartOrderProviderFactory;
            this.productSearchProvider = productSearchProvider;
            this.storefrontApiSettings = storefrontApiSettings;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public override int Order => 1100;

        public override GetProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameter,
            GetProductCollectionResult result)
        {
            if (!parameter.GetAlsoPurchased)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            parameter.DefaultPageSize = this.storefrontApiSettings.Value.DefaultPageSize;
            // A page size from the catalog settings wins. When that gives null the storefront
            // default is used, so PageSize.Value below always has a value.
            parameter.PageSize = this.catalogGeneralSettings.Value.GetProductsApiPageSize(parameter.PageSize) ?? this.storefrontApiSettings.Value.DefaultPageSize;

            // A cart id given in the request takes precedence; without one, a missing current cart
            // order also gives null.
            var cartId = parameter.CartId ?? this.cartOrderProviderFactory.Value.GetCartOrderProvider().GetCartOrder()?.Id;
            if (cartId is null)
            {
                return result;
            }

            var productIds = unitOfWork.GetRepository<OrderLine>().GetTableAsNoTracking().Where(o => o.CustomerOrderId == cartId.Value).Select(o => o.ProductId).ToList();
            if (productIds.IsNullOrEmpty())
            {
                return result;
            }

            (List<Guid> allAlsoPurchasedProductIds, parameter.ProductIds) = SharedFunctions.GetAlsoPurchasedProductIds(unitOfWork, this.productSearchProvider.Value, productIds, parameter.PageSize.Value);

            if (parameter.ProductIds.IsNullOrEmpty())
            {
                return result;
            }

            // The subset is put back into the order of the full also-purchased list before paging:
            // with all ids [C, A, B] and ProductIds [A, C], the sorted list is [C, A]. ApplyPaging
            // then keeps only the requested page.
            parameter.ProductIds = this.ApplyPaging(unitOfWork, parameter, result, parameter.ProductIds.OrderBy(o => allAlsoPurchasedProductIds.IndexOf(o)).AsQueryable()).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

/*
 * Declares product-level checks and calculations: active, discontinued, visible and quote-required
 * flags, configuration data sets, and shipping weight. It also declares restricted product ids for
 * a bill-to and ship-to pair, inventory tracking for a configuration, VAT code and rate lookup,
 * VAT prices added to a pricing result, and low-stock quantity. Each member works on one product,
 * a batch of ids, or restriction DTOs.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public interface IProductUtilities : IDependency
    {
        bool IsActive(Product product);

        bool IsDiscontinued(Product product);

        bool IsVisible(Product product);

        /// <summary>
        /// The overload without the flag leaves the category rule to the implementation.
        /// </summary>
        bool IsVisible(Product product, bool includeProductsWithoutCategory);

        /// <summary>
        /// Filters a batch of ids for one website rather than checking products one at a time.
        /// </summary>
        IList<Guid> GetVisibleProductIds(IEnumerable<Guid> productIds, bool includeProductsWithoutCategory, Guid webSiteId);

        bool IsQuoteRequired(Product product);

        DataSet GetConfigDataSet(Product product);

        DataSet UpdateConfigDataSet(Product product, ICollection<Guid> configurationSelections);

        /// <summary>
        /// unitOfMeasure defaults to null, and the null-forgiving operator lets it sit on a
        /// non-nullable string parameter.
        /// </summary>
        decimal GetShippingWeight(Product product, string unitOfMeasure = null!);

        /// <summary>
        /// Only this overload declares billTo and shipTo non-nullable. The others accept null
        /// customers and can add a user profile or take RestrictedProductDto records in place of
        /// Product entities.
        /// </summary>
        List<Guid> GetRestrictedProductIds(List<Product> products, Customer billTo, Customer shipTo);

        List<Guid> GetRestrictedProductIds(List<Product> products, Customer? billTo, Customer? shipTo, UserProfileDto? userProfile);

        List<Guid> GetRestrictedProductIds(List<RestrictedProductDto> restrictedProductDtos, Customer? billTo, Customer? shipTo);

        List<Guid> GetRestrictedProductIds(List<RestrictedProductDto> restrictedProductDtos, Customer? billTo, Customer? shipTo, UserProfileDto? userProfile);

        /// <summary>
        /// The configuration and order line are both optional and default to null.
        /// </summary>
        bool GetConfiguredTrackInventory(Product product, List<Guid>? configuration = null, OrderLine? orderLine = null);

        bool CanConfigure(Product product, bool canAddToCart);

        (VatCode? vatCode, CountryVatRate? countryVatRate) GetVatCodeAndRate(Product product);

        (VatCode? vatCode, CountryVatRate? countryVatRate) GetVatCodeAndRate(Product product, Country country);

        /// <summary>
        /// The method returns void, so nothing comes back to the caller through a return value. The
        /// order line is optional.
        /// </summary>
        void AddVatPrices(PricingServiceParameter pricingServiceParameter, PricingServiceResult result, ICurrency currency, OrderLine? orderLine = null);

        /// <summary>
        /// The caller supplies the site context and a default low-stock quantity along with the
        /// product.
        /// </summary>
        decimal GetLowStockQty(ISiteContext siteContext, decimal defaultLowStockQuantity, Product product);
    }
}

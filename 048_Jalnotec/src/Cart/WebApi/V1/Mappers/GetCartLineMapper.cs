/*
 * Maps a single cart line between the API and service layers. MapParameter builds the service
 * parameter from the line id and the cart id in the route. MapResult starts from the product DTO
 * mapping and overwrites its pricing with prices stored on the order line. It then maps the
 * OrderLine over the same model and copies line flags, options and links from the service result.
 * GetCartLineCollectionMapper calls MapResult for every line of a list, so changes here affect
 * both single-line and list responses.
 */
using System.Linq;
using System.Net.Http;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using System;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    using Jalnotec.Catalog.Services.Dtos;

    public class GetCartLineMapper : IGetCartLineMapper
    {
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IRouteDataProvider RouteDataProvider;
        protected readonly IUrlHelper UrlHelper;

        public GetCartLineMapper(
            ICurrencyFormatProvider currencyFormatProvider,
            IObjectToObjectMapper objectToObjectMapper,
            IUrlHelper urlHelper,
            IRouteDataProvider routeDataProvider)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.RouteDataProvider = routeDataProvider;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// The line id comes from the caller, and the cart id always comes from the request route.
        /// </summary>
        public virtual GetCartLineParameter MapParameter(string cartLineId, HttpRequestMessage request)
        {
            var routeValue = this.RouteDataProvider.GetRouteValue(request, "cartid");
            return new GetCartLineParameter(cartLineId.ToGuid())
            {
                CartId = routeValue.ToCurrentOrGuid()
            };
        }

        public virtual CartLineModel MapResult(GetCartLineResult serviceResult, HttpRequestMessage request)
        {
            // When the route has no cart id, the id of the line's CustomerOrder is used instead,
            // so the line Uri below still gets a cart id.
            string cartId = this.RouteDataProvider.GetRouteValue(request, "cartid");
            if (cartId.IsBlank())
                cartId = serviceResult.CartLine.CustomerOrder.Id.ToString();
            var cartLineModel = this.ObjectToObjectMapper.Map<ProductDto, CartLineModel>(serviceResult.ProductDto);
            // The product mapping may leave Pricing null, so a new ProductPriceDto is created
            // before the fields below are written to it.
            if (cartLineModel.Pricing == null)
                cartLineModel.Pricing = new ProductPriceDto();
            // Real-time pricing is switched off, and the unit and net prices below are taken from
            // the stored order line rather than from product pricing.
            cartLineModel.Pricing.RequiresRealTimePrice = false;
            var orderLine = serviceResult.CartLine;
            var pricing = cartLineModel.Pricing;
            var currency = orderLine.CustomerOrder.Currency;
            pricing.ProductId = orderLine.ProductId;
            // Unit cost is set to zero with an empty display string instead of keeping any product
            // value.
            pricing.UnitCost = decimal.Zero;
            pricing.UnitCostDisplay = string.Empty;
            pricing.UnitListPrice = orderLine.UnitListPrice;
            pricing.UnitListPriceDisplay = this.CurrencyFormatProvider.GetString(orderLine.UnitListPrice, currency);
            pricing.ExtendedUnitListPriceDisplay = this.CurrencyFormatProvider.GetString(pricing.ExtendedUnitListPrice, currency);
            pricing.UnitRegularPrice = orderLine.UnitRegularPrice;
            pricing.UnitRegularPriceDisplay = this.CurrencyFormatProvider.GetString(pricing.UnitRegularPrice, currency);
            pricing.ExtendedUnitRegularPriceDisplay = this.CurrencyFormatProvider.GetString(pricing.ExtendedUnitRegularPrice, currency);
            pricing.UnitNetPrice = orderLine.UnitNetPrice;
            pricing.UnitNetPriceDisplay = this.CurrencyFormatProvider.GetString(pricing.UnitNetPrice, currency);
            // The extended net price comes from the service result, not from the order line.
            pricing.ExtendedUnitNetPrice = serviceResult.ExtendedUnitNetPrice;
            pricing.ExtendedUnitNetPriceDisplay = this.CurrencyFormatProvider.GetString(pricing.ExtendedUnitNetPrice, currency);
            // VAT-inclusive prices take the unit figure from UnitPriceWithVat and the extended
            // figure from NetPriceWithVat.
            pricing.UnitRegularPriceWithVat = orderLine.UnitPriceWithVat;
            pricing.UnitRegularPriceWithVatDisplay = this.CurrencyFormatProvider.GetString(pricing.UnitRegularPriceWithVat, currency);
            pricing.ExtendedUnitRegularPriceWithVat = orderLine.NetPriceWithVat;
            pricing.ExtendedUnitRegularPriceWithVatDisplay = this.CurrencyFormatProvider.GetString(pricing.ExtendedUnitRegularPriceWithVat, currency);
            // VAT rate and amount are written only when the line has OrderLineVat; otherwise they
            // keep whatever the product mapping left.
            if (orderLine.OrderLineVat != null)
            {
                pricing.VatRate = orderLine.OrderLineVat.VatRate;
                pricing.VatAmount = orderLine.OrderLineVat.VatAmount;
                pricing.VatAmountDisplay = this.CurrencyFormatProvider.GetString(pricing.VatAmount, currency);
            }

            // The order line is mapped after the product, so its same-named fields overwrite
            // product values on the model. The Uri below reads Id only after both mappings.
            this.ObjectToObjectMapper.Map<OrderLine, CartLineModel>(serviceResult.CartLine, cartLineModel);
            cartLineModel.Uri = this.UrlHelper.Link("CartLineV1", new {
                CartId = cartId,
                CartLineId = cartLineModel.Id
            }, request);
            cartLineModel.ProductUri = serviceResult.ProductDto.ProductDetailUrl;
            cartLineModel.BreakPrices = serviceResult.BreakPrices;
            cartLineModel.SectionOptions = serviceResult.SectionOptions;
            cartLineModel.QtyPerBaseUnitOfMeasure = serviceResult.QtyPerBaseUnitOfMeasure;
            cartLineModel.IsDiscounted = serviceResult.IsDiscounted;
            cartLineModel.QuoteRequired = serviceResult.QuoteRequired;
            cartLineModel.QtyLeft = serviceResult.QtyLeft;
            cartLineModel.HasInsufficientInventory = serviceResult.HasInsufficientInventory;
            cartLineModel.Properties = serviceResult.Properties;
            cartLineModel.IsRestricted = serviceResult.IsRestricted;
            // The small image path is passed through CreateCdnLinkIfCdnIsEnabled after the
            // mappings, so it replaces any path those mappings set.
            cartLineModel.SmallImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(cartLineModel.SmallImagePath);
            // SectionOptions is copied from the result just above and must be non-null here.
            if (cartLineModel.SectionOptions.Any())
            {
                // For a fixed configuration, the line's own CantBuy is kept and any section that
                // can't be bought also sets it. Otherwise only the sections decide. For example, a
                // non-fixed line with CantBuy true whose sections are all buyable ends up false.
                cartLineModel.CantBuy = !cartLineModel.IsFixedConfiguration ? cartLineModel.SectionOptions.Any(x => x.CantBuy) : cartLineModel.CantBuy || cartLineModel.SectionOptions.Any(x => x.CantBuy);
            }
            return cartLineModel;
        }
    }
}

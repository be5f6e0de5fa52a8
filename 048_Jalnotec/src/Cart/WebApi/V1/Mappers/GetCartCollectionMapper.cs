/*
 * Turns a cart-list API request into a service parameter, and turns the service's page of carts
 * back into an API model with paging links. MapParameter copies the optional API parameter onto a
 * new service parameter. MapResult builds the collection model, adds previous and next links
 * through GetLink, and converts each CustomerOrder into a CartModel. Each CartModel gets totals
 * from the result's CartPrices dictionary, amounts formatted in the cart's currency, translated
 * labels, its own URIs and custom properties. The only shared state is the four injected services,
 * set once in the constructor.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi.Extensions;
using System.Net.Http;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Core.Interfaces.Localization;

namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;

    public class GetCartCollectionMapper : IGetCartCollectionMapper
    {
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly ITranslationLocalizer TranslationLocalizer;
        protected readonly IUrlHelper UrlHelper;

        public GetCartCollectionMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper, ICurrencyFormatProvider currencyFormatProvider, ITranslationLocalizer translationLocalizer)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.TranslationLocalizer = translationLocalizer;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// When apiParameter is null, nothing is mapped and a freshly constructed
        /// GetCartCollectionParameter with its default values is returned.
        /// </summary>
        public virtual GetCartCollectionParameter MapParameter(
            CartCollectionParameter apiParameter,
            HttpRequestMessage request)
        {
            GetCartCollectionParameter cartCollectionParameter = new GetCartCollectionParameter();
            if (apiParameter != null)
            {
                this.ObjectToObjectMapper.Map<CartCollectionParameter, GetCartCollectionParameter>(apiParameter, cartCollectionParameter);
            }

            return cartCollectionParameter;
        }

        public virtual CartCollectionModel MapResult(
            GetCartCollectionResult serviceResult,
            HttpRequestMessage request)
        {
            // serviceResult is dereferenced here without a check, so it must not be null. The
            // collection Uri points at the current page and keeps the request's filters through
            // GetLink.
            var cartCollectionModel = new CartCollectionModel()
            {
                Uri = this.GetLink(serviceResult, request, serviceResult.Page),
                Pagination = new PaginationModel(serviceResult)
            };
            // A previous link appears only from page 2 upward. For example, page 1 of 3 gets only
            // a NextPageUri for page 2, and page 3 of 3 gets only a PrevPageUri for page 2.
            if (serviceResult.Page > 1)
            {
                cartCollectionModel.Pagination.PrevPageUri = this.GetLink(serviceResult, request, serviceResult.Page - 1);
            }

            // If TotalPages is 0 and Page is 1, neither this test nor the one above passes, so no
            // paging links are set.
            if (serviceResult.Page < serviceResult.TotalPages)
            {
                cartCollectionModel.Pagination.NextPageUri = this.GetLink(serviceResult, request, serviceResult.Page + 1);
            }

            foreach (CustomerOrder cart in serviceResult.Carts)
            {
                CartModel cartModel = this.ObjectToObjectMapper.Map<CustomerOrder, CartModel>(cart);
                if (cart.DefaultWarehouse != null)
                {
                    cartModel.DefaultWarehouse = WarehouseModel.From(cart.DefaultWarehouse);
                }

                CartPriceDto cartPriceDto;
                // When the cart id has no entry in CartPrices, TryGetValue leaves cartPriceDto
                // null, and each total below falls back to zero instead of throwing.
                serviceResult.CartPrices.TryGetValue(cart.Id, out cartPriceDto);
                // Trim removes the joining space when the sequence is blank. For example, an empty
                // sequence and the name "North Site" give "North Site", not " North Site".
                cartModel.ShipToLabel = cart.ShipTo == null ? string.Empty : (cart.ShipTo.CustomerSequence + " " + cart.ShipTo.FullName()).Trim();
                cartModel.OrderSubTotal = cartPriceDto?.OrderSubTotal ?? decimal.Zero;
                // Each amount is formatted with the cart's own currency, so carts in different
                // currencies on one page display differently.
                cartModel.OrderSubTotalDisplay = this.CurrencyFormatProvider.GetString(cartModel.OrderSubTotal, cart.Currency);
                cartModel.OrderGrandTotal = cartPriceDto?.OrderGrandTotal ?? decimal.Zero;
                cartModel.OrderGrandTotalDisplay = this.CurrencyFormatProvider.GetString(cartModel.OrderGrandTotal, cart.Currency);
                cartModel.ShippingAndHandling = cartPriceDto?.ShippingAndHandling ?? decimal.Zero;
                cartModel.ShippingAndHandlingDisplay = this.CurrencyFormatProvider.GetString(cartModel.ShippingAndHandling, cart.Currency);
                cartModel.TotalTax = cartPriceDto?.TotalTax ?? decimal.Zero;
                cartModel.TotalTaxDisplay = this.CurrencyFormatProvider.GetString(cartModel.TotalTax, cart.Currency);

                // The raw Type and Status values stay on the model, and their translated labels go
                // into separate display fields.
                cartModel.TypeDisplay = TranslationLocalizer.TranslateLabel(cart.Type);
                cartModel.StatusDisplay = TranslationLocalizer.TranslateLabel(cart.Status);

                // The loop walks the taxes that ObjectToObjectMapper copied onto the model, so
                // CustomerOrderTaxes must be non-null after that mapping. Code and description are
                // replaced in place with their translations.
                foreach (var orderTax in cartModel.CustomerOrderTaxes)
                {
                    orderTax.TaxCode = TranslationLocalizer.TranslateLabel(orderTax.TaxCode);
                    orderTax.TaxDescription = TranslationLocalizer.TranslateLabel(orderTax.TaxDescription);
                    orderTax.TaxAmountDisplay = CurrencyFormatProvider.GetString(orderTax.TaxAmount, cart.Currency);
                }

                // These links use the model's Id, so the object mapping above must have filled it
                // before this point.
                cartModel.Uri = this.UrlHelper.Link("CartV1", new
                {
                    id = cartModel.Id
                }, request);
                cartModel.CartLinesUri = this.UrlHelper.Link("CartLinesV1", new
                {
                    cartId = cartModel.Id
                }, request);
                // The entity and the model are cast to the types
                // HandlerBase.CopyCustomPropertiesToResult takes, and custom properties are
                // carried over before the model joins the list.
                HandlerBase.CopyCustomPropertiesToResult((EntityBase)cart, (IPropertiesDictionary)cartModel, (List<string>)null);
                cartCollectionModel.Carts.Add(cartModel);
            }

            return cartCollectionModel;
        }

        /// <summary>
        /// GetLink echoes the request's status, ship-to, date, total and sort query values along
        /// with the result's PageSize, varying only page. Paging links therefore keep the caller's
        /// filters.
        /// </summary>
        protected virtual string GetLink(GetCartCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            return this.UrlHelper.Link("CartsV1", new
            {
                status = request.GetQueryString("status"),
                shiptoid = request.GetQueryString("shiptoid"),
                fromdate = request.GetQueryString("fromdate"),
                todate = request.GetQueryString("todate"),
                ordertotaloperator = request.GetQueryString("ordertotaloperator"),
                ordertotal = request.GetQueryString("ordertotal"),
                ordersubtotaloperator = request.GetQueryString("ordersubtotaloperator"),
                ordersubtotal = request.GetQueryString("ordersubtotal"),
                sort = request.GetQueryString("sort"),
                pageSize = serviceResult.PageSize,
                page = page
            }, request);
        }
    }
}

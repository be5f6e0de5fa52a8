/*
 * Translates an order-approval list request into a cart-collection service query that is always
 * pinned to AwaitingApproval status. It then turns the service's page of carts back into the API
 * collection model. MapParameter copies matching fields through the object mapper and then
 * overwrites Status. MapResult builds the self, previous and next page links through GetLink,
 * which re-reads the filter query strings from the request. It maps each cart with its prices,
 * which it looks up by cart id.
 */
namespace Jalnotec.OrderApproval.WebApi.V1.Mappers
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.OrderApproval.WebApi.V1.ApiModels;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using System.Net.Http;
    using Jalnotec.OrderApproval.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi.Extensions;
    using Jalnotec.Core.Plugins.Utilities;

    public class GetOrderApprovalCollectionMapper : IGetOrderApprovalCollectionMapper
    {
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetOrderApprovalCollectionMapper(ICurrencyFormatProvider currencyFormatProvider, IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetCartCollectionParameter MapParameter(OrderApprovalCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new GetCartCollectionParameter();
            // A null request still yields a parameter, with only the status set.
            if (apiParameter != null)
            {
                this.ObjectToObjectMapper.Map(apiParameter, serviceParameter);
            }

            // Set after the copy, so it wins over anything the copy wrote.
            serviceParameter.Status = "AwaitingApproval";

            return serviceParameter;
        }

        /// <summary>
        /// Each cart awaiting approval as the cart list shows it, with its totals in its own currency and
        /// its link to the one approval, and the page's links (written from the link helper and the model).
        /// </summary>
        public virtual OrderApprovalCollectionModel MapResult(GetCartCollectionResult serviceResult, HttpRequestMessage request)
        {
            var model = new OrderApprovalCollectionModel
            {
                Uri = this.GetLink(serviceResult, request, serviceResult.Page),
                Pagination = new Jalnotec.Core.WebApi.PaginationModel(serviceResult)
            };
            // For example, on page 1 of 5 the previous link asks for page 0 and comes back empty;
            // on page 5 of 5 the next link asks for page 6 and is also empty.
            model.Pagination.PrevPageUri = this.GetLink(serviceResult, request, serviceResult.Page - 1);
            model.Pagination.NextPageUri = this.GetLink(serviceResult, request, serviceResult.Page + 1);

            foreach (var cart in serviceResult.Carts)
            {
                var cartModel = this.ObjectToObjectMapper.Map<Jalnotec.Data.Entities.CustomerOrder, Jalnotec.Cart.WebApi.V1.ApiModels.CartModel>(cart);
                // A cart with no price entry leaves cartPrice null, so both totals fall back to
                // zero and are displayed as zero in the cart's currency.
                serviceResult.CartPrices.TryGetValue(cart.Id, out var cartPrice);
                cartModel.OrderSubTotal = cartPrice?.OrderSubTotal ?? decimal.Zero;
                cartModel.OrderSubTotalDisplay = this.CurrencyFormatProvider.GetString(cartModel.OrderSubTotal, cart.Currency);
                cartModel.OrderGrandTotal = cartPrice?.OrderGrandTotal ?? decimal.Zero;
                cartModel.OrderGrandTotalDisplay = this.CurrencyFormatProvider.GetString(cartModel.OrderGrandTotal, cart.Currency);
                // Each cart links to the single-approval route by its id.
                cartModel.Uri = this.UrlHelper.Link("OrderApprovalV1", new { cartid = cart.Id }, request);
                model.CartCollection.Add(cartModel);
            }

            return model;
        }

        protected virtual string GetLink(GetCartCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            // Page 0 and pages past TotalPages give an empty string instead of a link, which is
            // how missing previous and next pages show.
            if (page == 0 || page > serviceResult.TotalPages)
            {
                return string.Empty;
            }

            // The anonymous object's property names become the route values; the filters are
            // echoed from the incoming query string, while the page size comes from the result and
            // the page from the argument.
            var parameter = new
            {
                shiptoid = request.GetQueryString("shiptoid"),
                fromdate = request.GetQueryString("fromdate"),
                todate = request.GetQueryString("todate"),
                ordertotaloperator = request.GetQueryString("ordertotaloperator"),
                ordertotal = request.GetQueryString("ordertotal"),
                sort = request.GetQueryString("sort"),
                pagesize = serviceResult.PageSize,
                page
            };

            return this.UrlHelper.Link("OrderApprovalsV1", parameter, request);
        }
    }
}

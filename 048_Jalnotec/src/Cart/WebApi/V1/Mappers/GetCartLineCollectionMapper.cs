/*
 * Maps cart-line list requests and results between the API and service layers. MapParameter turns
 * the API parameter, including a comma-separated Expand list, into a service parameter. MapResult
 * builds the collection model with a CartLinesV1 self link for the cart id in the route, plus
 * previous and next links from GetLink. It hands each line to the injected IGetCartLineMapper, so
 * single-line and list responses share one line mapping.
 */
using System.Net.Http;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    using Jalnotec.Core.Interfaces.Dependency;

    public class GetCartLineCollectionMapper : IGetCartLineCollectionMapper
    {
        protected readonly IGetCartLineMapper GetCartLineMapper;
        protected readonly IRouteDataProvider RouteDataProvider;
        protected readonly IUrlHelper UrlHelper;

        public GetCartLineCollectionMapper(
            IGetCartLineMapper getCartLineMapper,
            IUrlHelper urlHelper,
            IRouteDataProvider routeDataProvider)
        {
            this.GetCartLineMapper = getCartLineMapper;
            this.RouteDataProvider = routeDataProvider;
            this.UrlHelper = urlHelper;
        }

        public virtual GetCartLineCollectionParameter MapParameter(
            CartLineCollectionParameter cartLineCollectionParameter,
            HttpRequestMessage request)
        {
            // Expand is lower-cased and split on commas, so "HiddenProducts,Other" turns on
            // GetHiddenProducts. An entry with surrounding spaces such as " hiddenproducts" does
            // not match. A null Expand gives an empty array and false. The parameter itself is
            // dereferenced without a check, so it must not be null.
            var expansions = cartLineCollectionParameter.Expand?.ToLower().Split(',') ?? Array.Empty<string>();
            // CartId goes through ToCurrentOrGuid, while the page, page size and sort values are
            // copied as given.
            return new GetCartLineCollectionParameter()
            {
                CartId = cartLineCollectionParameter.CartId.ToCurrentOrGuid(),
                Page = cartLineCollectionParameter.Page,
                PageSize = cartLineCollectionParameter.PageSize,
                Sort = cartLineCollectionParameter.Sort,
                GetHiddenProducts = expansions.Contains("hiddenproducts")
            };
        }

        public virtual CartLineCollectionModel MapResult(
            GetCartLineCollectionResult serviceResult,
            HttpRequestMessage request)
        {
            // The cart id for the self link is read from the request route, not from the result.
            var cartId = RouteDataProvider.GetRouteValue(request, "cartid");
            var cartLineCollectionModel = new CartLineCollectionModel()
            {
                Uri = this.UrlHelper.Link("CartLinesV1", new
                {
                    cartId = cartId
                }, request),
                Pagination = new PaginationModel((PagingResultBase)serviceResult)
            };
            // Same paging rule as the cart list: a previous link from page 2 up, and a next link
            // while Page is below TotalPages.
            if (serviceResult.Page > 1)
            {
                cartLineCollectionModel.Pagination.PrevPageUri = this.GetLink(serviceResult, request, serviceResult.Page - 1);
            }

            if (serviceResult.Page < serviceResult.TotalPages)
            {
                cartLineCollectionModel.Pagination.NextPageUri = this.GetLink(serviceResult, request, serviceResult.Page + 1);
            }

            // Each line result is mapped by GetCartLineMapper.MapResult with the same request, and
            // list order follows GetCartLineResults.
            foreach (var cartLineResult in serviceResult.GetCartLineResults)
            {
                var cartLineModel = this.GetCartLineMapper.MapResult(cartLineResult, request);
                cartLineCollectionModel.CartLines.Add(cartLineModel);
            }

            return cartLineCollectionModel;
        }

        /// <summary>
        /// The route values here carry only sort, page size and page, unlike the self link in
        /// MapResult, which also passes cartId.
        /// </summary>
        protected virtual string GetLink(
            GetCartLineCollectionResult serviceResult,
            HttpRequestMessage request,
            int page)
        {
            return this.UrlHelper.Link("CartLinesV1", new
            {
                sort = request.GetQueryString("sort"),
                pageSize = serviceResult.PageSize,
                page = page
            }, request);
        }
    }
}

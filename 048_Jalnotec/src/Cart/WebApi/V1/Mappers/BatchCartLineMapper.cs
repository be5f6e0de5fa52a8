/*
 * Converts a batch add-to-cart request into a service parameter, and the service's batch result
 * back into an API model. MapParameter takes the cart id from the request's "cartid" route value
 * and hands each line to the injected post-line mapper. MapResult maps only the successful line
 * results through the injected get-line mapper. It then builds the returned model's Uri from the
 * cart's id using the "CartLinesV1" route.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    using System.Net.Http;

    public class BatchCartLineMapper : IBatchCartLineMapper
    {
        protected readonly IGetCartLineMapper GetCartLineMapper;
        protected readonly IPostCartLineMapper PostCartLineMapper;
        protected readonly IRouteDataProvider RouteDataProvider;
        protected readonly IUrlHelper UrlHelper;

        public BatchCartLineMapper(IPostCartLineMapper postCartLineMapper, IGetCartLineMapper getCartLineMapper, IRouteDataProvider routeDataProvider, IUrlHelper urlHelper)
        {
            this.GetCartLineMapper = getCartLineMapper;
            this.PostCartLineMapper = postCartLineMapper;
            this.RouteDataProvider = routeDataProvider;
            this.UrlHelper = urlHelper;
        }

        public virtual AddCartLineCollectionParameter MapParameter(CartLineCollectionModel model, HttpRequestMessage request)
        {
            return new AddCartLineCollectionParameter
            {
                CartId = this.RouteDataProvider.GetRouteValue(request, "cartid").ToCurrentOrGuid(),
                AddCartLineParameterCollection = model.CartLines.Select(
                    line =>
                        {
                            // The post-line mapper's result is cast to AddCartLineParameter, so a
                            // mapper returning any other type makes this throw
                            // InvalidCastException.
                            var parameter = (AddCartLineParameter)this.PostCartLineMapper.MapParameter(line, request);
                            // Properties is assigned after the delegated mapping, so the API
                            // line's properties replace whatever the post-line mapper set.
                            parameter.Properties = line.Properties;
                            return parameter;
                        }).ToList(),
            };
        }

        public virtual CartLineCollectionModel MapResult(AddCartLineCollectionResult serviceResult, HttpRequestMessage request)
        {
            var apiModel = new CartLineCollectionModel { NotAllAddedToCart = serviceResult.NotAllAddedToCart };

            // Lines with any non-Success code are left out, so three line results with one failure
            // yield two CartLines.
            foreach (var result in serviceResult.AddCartLineResultCollection.Where(o => o.ResultCode == ResultCode.Success))
            {
                var addedCartLine = this.GetCartLineMapper.MapResult(result.GetCartLineResult, request);
                // The flag is set after the get-line mapper runs, so it overrides that mapper's
                // value.
                addedCartLine.IsQtyAdjusted = result.IsQtyAdjusted;
                apiModel.CartLines.Add(addedCartLine);
            }

            // Any() checks every line result, failed ones included. If there is at least one, the
            // id comes from the first; otherwise it comes from the batch-level cart, and may be
            // null.
            Guid? cartId = serviceResult.AddCartLineResultCollection.Any()
                ? serviceResult.AddCartLineResultCollection.First().GetCartResult.Cart.Id
                : serviceResult.GetCartResult?.Cart?.Id;

            apiModel.Uri = this.UrlHelper.Link("CartLinesV1", new { cartId }, request);

            return apiModel;
        }
    }
}

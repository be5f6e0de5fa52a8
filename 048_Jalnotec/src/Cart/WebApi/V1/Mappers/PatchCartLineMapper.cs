/*
 * Turns a cart-line update request into a service parameter and renders the updated line through
 * the shared single-line mapper. The target cart comes from the cartid route value, while the line
 * itself comes from the request body.
 */
namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    using System.Linq;
    using System.Net.Http;

    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi.Interfaces;

    public class PatchCartLineMapper : IPatchCartLineMapper, IDependency
    {
        protected readonly IGetCartLineMapper GetCartLineMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        public PatchCartLineMapper(
            IGetCartLineMapper getCartLineMapper,
            IRouteDataProvider routeDataProvider)
        {
            this.GetCartLineMapper = getCartLineMapper;
            this.RouteDataProvider = routeDataProvider;
        }

        /// <summary>
        /// The line is identified by model.Id converted to a Guid, and the cart by the cartid route
        /// segment.
        /// </summary>
        public virtual Services.Parameters.UpdateCartLineParameter MapParameter(CartLineModel model, HttpRequestMessage request)
        {
            var cartId = this.RouteDataProvider.GetRouteValue(request, "cartid");

            // A null unit of measure, cost code or notes value is sent as an empty string, and
            // each section option contributes only its id.
            var cartLine = new CartLineDto
            {
                OrderLineId = model.Id.ToGuid(),
                ProductId = model.ProductId,
                QtyOrdered = model.QtyOrdered,
                UnitOfMeasure = model.UnitOfMeasure ?? string.Empty,
                CostCode = model.CostCode ?? string.Empty,
                Notes = model.Notes ?? string.Empty,
                SectionOptionIds = model.SectionOptions.Select(o => o.SectionOptionId).ToList(),
                VmiBinId = model.VmiBinId
            };

            var parameter = new Services.Parameters.UpdateCartLineParameter(cartLine);
            // CartId is set after construction because the constructor takes only the line.
            parameter.CartId = cartId.ToCurrentOrGuid();

            return parameter;
        }

        public virtual CartLineModel MapResult(Services.Results.UpdateCartLineResult serviceResult, HttpRequestMessage request)
        {
            var model = this.GetCartLineMapper.MapResult(serviceResult.GetCartLineResult, request);

            // The updated line is mapped as a fetched line would be, then flagged when the service
            // changed the requested quantity.
            model.IsQtyAdjusted = serviceResult.IsQtyAdjusted;

            return model;
        }
    }
}

/*
 * Turns an add-cart-line request into a service parameter and renders the new line through the
 * shared single-line mapper, adding whether the service adjusted the quantity.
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

    public class PostCartLineMapper : IPostCartLineMapper, IDependency
    {
        protected readonly IGetCartLineMapper GetCartLineMapper;
        protected readonly IRouteDataProvider RouteDataProvider;

        public PostCartLineMapper(
            IGetCartLineMapper getCartLineMapper,
            IRouteDataProvider routeDataProvider)
        {
            this.GetCartLineMapper = getCartLineMapper;
            this.RouteDataProvider = routeDataProvider;
        }

        /// <summary>
        /// The cart comes from the cartid route segment. The body supplies no line id, but it may
        /// carry a requisition id.
        /// </summary>
        public virtual Services.Parameters.AddCartLineParameter MapParameter(CartLineModel model, HttpRequestMessage request)
        {
            var cartId = this.RouteDataProvider.GetRouteValue(request, "cartid");

            // A null text field becomes an empty string. When SectionOptions is null,
            // SectionOptionIds stays null rather than becoming an empty list.
            var cartLine = new CartLineDto
            {
                ProductId = model.ProductId,
                QtyOrdered = model.QtyOrdered,
                UnitOfMeasure = model.UnitOfMeasure ?? string.Empty,
                CostCode = model.CostCode ?? string.Empty,
                Notes = model.Notes ?? string.Empty,
                SectionOptionIds = model.SectionOptions?.Select(o => o.SectionOptionId).ToList(),
                RequisitionId = model.RequisitionId,
                VmiBinId = model.VmiBinId
            };

            var parameter = new Services.Parameters.AddCartLineParameter(cartLine);
            // CartId is assigned after construction because the constructor takes only the line.
            parameter.CartId = cartId.ToCurrentOrGuid();

            return parameter;
        }

        public virtual CartLineModel MapResult(Services.Results.AddCartLineResult serviceResult, HttpRequestMessage request)
        {
            var model = this.GetCartLineMapper.MapResult(serviceResult.GetCartLineResult, request);

            // The line mapper receives only the line result, so IsQtyAdjusted is copied from the
            // add result afterwards.
            model.IsQtyAdjusted = serviceResult.IsQtyAdjusted;

            return model;
        }
    }
}

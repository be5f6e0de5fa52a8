/*
 * Translates between the cart inventory API types and the service layer. MapParameter builds the
 * service parameter and resolves which cart to check. MapResult copies the availabilities into the
 * response model and adds the endpoint's self link. The cart order provider factory is consulted
 * only when the request names no cart.
 */
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.RealTimeInventory.Services.Parameters;
using Jalnotec.RealTimeInventory.Services.Results;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.RealTimeInventory.WebApi.V1.ApiModels;
using Jalnotec.RealTimeInventory.WebApi.V1.Mappers.Interfaces;
using System;
using System.Net.Http;
using IUrlHelper = Jalnotec.Core.WebApi.Interfaces.IUrlHelper;

namespace Jalnotec.RealTimeInventory.WebApi.V1.Mappers
{
    public class GetRealTimeCartInventoryMapper : IGetRealTimeCartInventoryMapper
    {
        protected readonly IUrlHelper UrlHelper;
        protected readonly ICartOrderProviderFactory cartOrderProviderFactory;

        public GetRealTimeCartInventoryMapper(IUrlHelper urlHelper, ICartOrderProviderFactory cartOrderProviderFactory)
        {
            this.UrlHelper = urlHelper;
            this.cartOrderProviderFactory = cartOrderProviderFactory;
        }

        /// <summary>
        /// Cart id resolution order: first the id in the body, then the id of the current cart
        /// order, then Guid.Empty when there is no cart. The service therefore always gets a
        /// non-null id. WarehouseIds passes through unchanged and may be null.
        /// </summary>
        public virtual GetRealTimeCartInventoryParameter MapParameter(RealTimeCartInventoryParameter apiParameter, HttpRequestMessage request)
        {
            return new GetRealTimeCartInventoryParameter
            {
                GetCartInventoryParameter = new GetCartInventoryParameter
                {
                    CartId = apiParameter.CartId ?? this.cartOrderProviderFactory.GetCartOrderProvider().GetCartOrder()?.Id ?? Guid.Empty,
                    WarehouseIds = apiParameter.WarehouseIds
                }
             };
        }

        public virtual RealTimeCartInventoryModel MapResult(GetRealTimeCartInventoryResult serviceResult, HttpRequestMessage request)
        {
            return new RealTimeCartInventoryModel
            {
                WarehouseAvailabilities = serviceResult.WarehouseAvailabilities,
                Uri = this.UrlHelper.Link("RealTimeCartInventoryV1", null, request)
            };
        }
    }
}

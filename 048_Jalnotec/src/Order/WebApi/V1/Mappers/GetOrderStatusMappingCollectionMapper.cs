/*
 * Builds the order status mapping list response. MapParameter ignores its inputs and returns a
 * new, empty parameter. MapResult links the collection to the "OrderStatusMappingsV1" route for
 * the request and maps each service status mapping to an API model.
 */
using System.Net.Http;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Order.WebApi.V1.Mappers
{
    public class GetOrderStatusMappingCollectionMapper : IGetOrderStatusMappingCollectionMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetOrderStatusMappingCollectionMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetOrderStatusMappingCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new GetOrderStatusMappingCollectionParameter();
        }

        public virtual OrderStatusMappingCollectionModel MapResult(GetOrderStatusMappingCollectionResult serviceResult, HttpRequestMessage request)
        {
            var apiOrderStatusMappingCollectionModel = new OrderStatusMappingCollectionModel
            {
                Uri = UrlHelper.Link("OrderStatusMappingsV1", null, request)
            };

            // Items are added to the model's OrderStatusMappings collection in the order the
            // service returned them.
            foreach (var orderStatusMapping in serviceResult.OrderStatusMappings)
            {
                apiOrderStatusMappingCollectionModel.OrderStatusMappings.Add(ObjectToObjectMapper.Map<OrderStatusMapping, OrderStatusMappingModel>(orderStatusMapping));
            }

            return apiOrderStatusMappingCollectionModel;
        }
    }
}

/*
 * Turns an order model from a patch request into a service update parameter. It maps the update
 * result back into an order model by passing the inner order result to the injected get-order
 * mapper.
 */
using System;
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Order.WebApi.V1.Mappers
{
    public class PatchOrderMapper : IPatchOrderMapper
    {
        protected readonly IGetOrderMapper GetOrderMapper;

        public PatchOrderMapper(IGetOrderMapper getOrderMapper)
        {
            this.GetOrderMapper = getOrderMapper;
        }

        public virtual UpdateOrderParameter MapParameter(OrderModel model, HttpRequestMessage request)
        {
            // The ERP order number is preferred; the web order number is used only when the ERP
            // one is null, empty or whitespace.
            var orderNumber = string.IsNullOrWhiteSpace(model.ErpOrderNumber) ? model.WebOrderNumber : model.ErpOrderNumber;

            if (string.IsNullOrWhiteSpace(orderNumber))
            {
                throw new ArgumentNullException(nameof(orderNumber));
            }

            // Status is the only field copied from the model; the model's other values are not
            // passed to the service.
            return new UpdateOrderParameter(orderNumber)
            {
                Status = model.Status,
            };
        }

        public virtual OrderModel MapResult(UpdateOrderResult serviceResult, HttpRequestMessage request)
        {
            return this.GetOrderMapper.MapResult(serviceResult.OrderResult, request);
        }
    }
}

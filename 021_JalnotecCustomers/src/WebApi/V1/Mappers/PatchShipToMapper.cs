/*
 * Converts a ship-to update request into the service's update parameter and returns the updated
 * ship-to through the get-ship-to mapper. The bill-to id comes from the route and the ship-to id
 * from the body model.
 */
using System.Net.Http;
using AutoMapper;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    public class PatchShipToMapper : IPatchShipToMapper
    {
        protected readonly IGetShipToMapper GetShipToMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        public PatchShipToMapper(IGetShipToMapper getShipToMapper, IObjectToObjectMapper objectToObjectMapper)
        {
            this.GetShipToMapper = getShipToMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual UpdateShipToParameter MapParameter(ShipToModel model, HttpRequestMessage request)
        {
            // When there is no route data, billToId becomes null, and that null is passed to
            // ToCurrentOrGuid.
            var routeData = request.GetRouteData()?.Values;
            var billToId = routeData?["billtoid"]?.ToString();

            var serviceParameter = new UpdateShipToParameter();
            ObjectToObjectMapper.Map(model, serviceParameter);
            // Both ids are assigned after the general mapping, so they override whatever the
            // object mapper copied from the model.
            serviceParameter.BillToId = billToId.ToCurrentOrGuid();
            serviceParameter.ShipToId = model.Id.ToCurrentOrGuid();

            return serviceParameter;
        }

        /// <summary>
        /// Yields null when the updated result has no bill-to, because GetShipToMapper returns null
        /// in that case.
        /// </summary>
        public virtual ShipToModel MapResult(UpdateShipToResult serviceResult, HttpRequestMessage request)
        {
            return GetShipToMapper.MapResult(serviceResult.GetShipToResult, request);
        }
    }
}

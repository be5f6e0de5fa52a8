/*
 * Converts a new ship-to posted under a bill-to into the service's add parameter, and returns the
 * created ship-to through the get-ship-to mapper.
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
    public class PostShipToMapper : IPostShipToMapper
    {
        protected readonly IGetShipToMapper GetShipToMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        public PostShipToMapper(IGetShipToMapper getShipToMapper, IObjectToObjectMapper objectToObjectMapper)
        {
            this.GetShipToMapper = getShipToMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual AddShipToParameter MapParameter(ShipToModel model, HttpRequestMessage request)
        {
            var routeData = request.GetRouteData().Values;
            // The bill-to id comes only from the billtoid route value, and unlike the patch mapper
            // this lookup is not null-guarded.
            var billToId = routeData["billtoid"].ToString();

            var serviceParameter = new AddShipToParameter();
            ObjectToObjectMapper.Map(model, serviceParameter);
            // Set after the general mapping so the route's bill-to id overrides any value copied
            // from the model; no ShipToId is set here.
            serviceParameter.BillToId = billToId.ToCurrentOrGuid();

            return serviceParameter;
        }

        /// <summary>
        /// Yields null when the created result has no bill-to, because GetShipToMapper returns null
        /// in that case.
        /// </summary>
        public virtual ShipToModel MapResult(AddShipToResult serviceResult, HttpRequestMessage request)
        {
            return GetShipToMapper.MapResult(serviceResult.GetShipToResult, request);
        }
    }
}

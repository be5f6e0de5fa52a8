/*
 * Maps a single ship-to request to the service parameter, and maps the service's result back to a
 * ShipToModel. The collection, post and patch ship-to mappers also use it to shape each ship-to
 * they return. Ids come from route values when present, otherwise from the result, and the model's
 * Uri is built from them on the ShipToV1 route. Country and state are handed to their own mappers.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using AutoMapper;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    public class GetShipToMapper : IGetShipToMapper
    {
        protected readonly IGetCountryMapper GetCountryMapper;
        protected readonly IGetStateMapper GetStateMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetShipToMapper(IGetCountryMapper getCountryMapper, IGetStateMapper getStateMapper, IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.GetCountryMapper = getCountryMapper;
            this.GetStateMapper = getStateMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetShipToParameter MapParameter(string shipToId, HttpRequestMessage request)
        {
            var routeData = request.GetRouteData().Values;
            // The bill-to id is read straight from the billtoid route value, with no fallback when
            // the route lacks it, unlike MapResult.
            var billToId = routeData["billtoid"].ToString();
            // Only "validation" is looked for in the lower-cased, comma-split expand query value.
            var expands = request.GetQueryString("expand")?.ToLower().Split(new[] { ',' }) ?? Array.Empty<string>();

            var serviceParameter = new GetShipToParameter
            {
                BillToId = billToId.ToCurrentOrGuid(),
                ShipToId = shipToId.ToCurrentOrGuid(),
                GetValidation = expands.Contains("validation")
            };

            return serviceParameter;
        }

        public virtual ShipToModel MapResult(GetShipToResult serviceResult, HttpRequestMessage request)
        {
            // A result without a bill-to yields null rather than an empty model.
            if (serviceResult.BillTo == null)
            {
                return null;
            }

            var routeData = request.GetRouteData().Values;
            // Route values take precedence, so a request on a ship-to route keeps its own ids.
            // When the route lacks them, the ids come from the result.
            var billToId = routeData.TryGetValue("billtoid", out var billTo) ? billTo.ToString() : serviceResult.BillTo.Id.ToString();
            // A missing ship-to, or one whose Id is an empty Guid, gives an empty string for the
            // id.
            var shipToId = routeData.TryGetValue("shiptoid", out var shipTo) ? shipTo.ToString() : serviceResult.ShipTo == null || serviceResult.ShipTo.Id == Guid.Empty ? string.Empty : serviceResult.ShipTo.Id.ToString();
            // If the object mapper returns null, a new blank model is used, so the flags below are
            // still set.
            var resourceParameter = ObjectToObjectMapper.Map<Customer, ShipToModel>(serviceResult.ShipTo) ?? new ShipToModel();
            resourceParameter.Id = shipToId;
            resourceParameter.IsNew = serviceResult.IsNew;
            resourceParameter.Label = serviceResult.Label;
            resourceParameter.Validation = serviceResult.Validation;
            resourceParameter.IsDefault = serviceResult.IsDefault;

            // Country and state are mapped only when there is a ship-to entity; otherwise they
            // keep whatever the blank model holds.
            if (serviceResult.ShipTo != null)
            {
                resourceParameter.Country = GetCountryMapper.MapResult(
                    new GetCountryResult
                    {
                        Country = serviceResult.ShipTo.Country
                    },
                    request);

                resourceParameter.State = GetStateMapper.MapResult(
                    new GetStateResult
                    {
                        State = serviceResult.ShipTo.State
                    },
                    request);
            }

            // The Uri is built from the same resolved ids that were given to Id.
            resourceParameter.Uri = UrlHelper.Link(
                "ShipToV1",
                new
                {
                    billToId,
                    shipToId
                },
                request);

            resourceParameter.Properties = serviceResult.Properties;

            return resourceParameter;
        }
    }
}

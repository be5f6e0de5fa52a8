/*
 * Maps a single ship-to request into a service parameter, and maps a ship-to service result into a
 * ShipToModel. Ids come from the route when present and otherwise fall back to the entities in the
 * result. The object mapper copies the customer entity, and the model is then overlaid with result
 * flags, nested country and state models and a self link. The bill-to, ship-to list, create and
 * update mappers in this module reuse MapResult.
 */
namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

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
            // Reads the route value through the indexer, so it expects a billtoid entry there and
            // has no fallback.
            var billToId = request.GetRouteData().Values["billtoid"].ToString();
            var expand = (request.GetQueryString("expand") ?? string.Empty).ToLower().Split(',');

            var mapParameter = new GetShipToParameter
            {
                BillToId = billToId.ToCurrentOrGuid(),
                ShipToId = shipToId.ToCurrentOrGuid(),
                GetValidation = expand.Contains("validation")
            };
            return mapParameter;
        }

        public virtual ShipToModel MapResult(GetShipToResult serviceResult, HttpRequestMessage request)
        {
            // The check is on BillTo, even though the model is built from ShipTo; a result without
            // a bill-to maps to null.
            if (serviceResult.BillTo == null)
            {
                return null;
            }

            var routeDataValues = request.GetRouteData().Values;
            var billToId = routeDataValues.TryGetValue("billtoid", out var billResult) ? billResult.ToString() : serviceResult.BillTo.Id.ToString();
            // When there is no shiptoid route value, a null ship-to or one with an empty GUID gets
            // an empty-string id rather than a GUID string.
            var shipToId = routeDataValues.TryGetValue("shiptoid", out var shipResult) ? shipResult.ToString() : (serviceResult.ShipTo == null || serviceResult.ShipTo.Id == Guid.Empty ? string.Empty : serviceResult.ShipTo.Id.ToString());
            // If the mapping gives null, an empty model is used so the assignments below still
            // have a target.
            var model = this.ObjectToObjectMapper.Map<Jalnotec.Data.Entities.Customer, ShipToModel>(serviceResult.ShipTo) ?? new ShipToModel();

            // Overwrites the copied Id with the resolved id, so Id matches the one used in the
            // Uri.
            model.Id = shipToId;
            model.IsNew = serviceResult.IsNew;
            model.Label = serviceResult.Label;
            model.Validation = serviceResult.Validation;
            model.IsDefault = serviceResult.IsDefault;

            // Country and state are mapped only when a ship-to entity exists; otherwise they keep
            // their defaults.
            if (serviceResult.ShipTo != null)
            {
                model.Country = this.GetCountryMapper.MapResult(new Jalnotec.Websites.Services.Results.GetCountryResult { Country = serviceResult.ShipTo.Country }, request);
                model.State = this.GetStateMapper.MapResult(new Jalnotec.Websites.Services.Results.GetStateResult { State = serviceResult.ShipTo.State }, request);
            }

            model.Uri = this.UrlHelper.Link("ShipToV1", new { billtoid = billToId, shiptoid = shipToId }, request);
            model.Properties = serviceResult.Properties;

            return model;
        }
    }
}

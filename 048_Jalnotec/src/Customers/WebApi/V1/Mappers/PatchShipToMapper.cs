/*
 * Maps a ship-to update. The model is copied onto an update parameter, the bill-to id is taken
 * from the route, and the response is shaped by the shared ship-to mapper.
 */
namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;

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
            // The null-conditional chain passes null to ToCurrentOrGuid when the route data or its
            // billtoid value is null, instead of throwing on the dereference.
            var billToId = request.GetRouteData()?.Values["billtoid"]?.ToString();
            var updateShipToParameter = new UpdateShipToParameter();

            this.ObjectToObjectMapper.Map(model, updateShipToParameter);

            // Both ids are assigned after the object copy, so they replace any values the copy
            // set.
            updateShipToParameter.BillToId = billToId.ToCurrentOrGuid();
            updateShipToParameter.ShipToId = model.Id.ToCurrentOrGuid();

            return updateShipToParameter;
        }

        public virtual ShipToModel MapResult(UpdateShipToResult serviceResult, HttpRequestMessage request)
        {
            // Returns null when the nested get result has no bill-to.
            return this.GetShipToMapper.MapResult(serviceResult.GetShipToResult, request);
        }
    }
}

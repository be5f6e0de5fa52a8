/*
 * Maps a ship-to create request. The model is copied onto a new add parameter, the owning bill-to
 * id is taken from the route, and the created result is shaped by the shared ship-to mapper.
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
            // Reads the route value through the indexer and calls ToString on it directly, so it
            // expects a billtoid value to be present.
            var billToId = request.GetRouteData().Values["billtoid"].ToString();
            var addShipToParameter = new AddShipToParameter();

            this.ObjectToObjectMapper.Map(model, addShipToParameter);

            // Assigned after the object copy, so the route's bill-to id replaces any value the
            // copy set.
            addShipToParameter.BillToId = billToId.ToCurrentOrGuid();

            return addShipToParameter;
        }

        public virtual ShipToModel MapResult(AddShipToResult serviceResult, HttpRequestMessage request)
        {
            // Returns null when the nested get result has no bill-to.
            return this.GetShipToMapper.MapResult(serviceResult.GetShipToResult, request);
        }
    }
}

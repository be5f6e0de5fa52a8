/*
 * Converts between the order request API and PunchOutService. The raw request string becomes
 * OrderRequestParameter.Xml unchanged, and only the result's Xml is copied back, with Uri fixed to
 * the site root. The HttpRequestMessage is not read, and both methods are virtual, so a subclass
 * can override either direction.
 */
namespace Jalnotec.PunchOut.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Results;
    using Jalnotec.PunchOut.WebApi.V1.ApiModels;
    using Jalnotec.PunchOut.WebApi.V1.Mappers.Interfaces;

    public class OrderRequestMapper : IOrderRequestMapper
    {
        public virtual OrderRequestParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new OrderRequestParameter
            {
                Xml = apiParameter
            };
        }

        public virtual OrderRequestModel MapResult(OrderRequestResult serviceResult, HttpRequestMessage request)
        {
            return new OrderRequestModel()
            {
                Xml = serviceResult.Xml,
                Uri = "/"
            };
        }
    }
}

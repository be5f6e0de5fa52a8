/*
 * Converts the raw order request body into the service parameter, and converts the service result
 * into the API model for the order request endpoint.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.PunchOut.WebApi.V1.ApiModels;
using Jalnotec.PunchOut.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.PunchOut.WebApi.V1.Mappers
{
    public class OrderRequestMapper : IOrderRequestMapper
    {
        /// <summary>
        /// The request body text is passed through unchanged as Xml; nothing here parses or
        /// validates it.
        /// </summary>
        public virtual OrderRequestParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new OrderRequestParameter
            {
                Xml = apiParameter
            };
        }

        /// <summary>
        /// The controller's GetXml writes out this Xml when the result is a CreatedResult; Uri is
        /// fixed to "/".
        /// </summary>
        public virtual OrderRequestModel MapResult(OrderRequestResult serviceResult, HttpRequestMessage request)
        {
            return new OrderRequestModel
            {
                Xml = serviceResult.Xml,
                Uri = "/"
            };
        }
    }
}

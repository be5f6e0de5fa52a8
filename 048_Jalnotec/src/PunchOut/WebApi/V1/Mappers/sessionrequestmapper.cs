/*
 * Turns the session id from the query string into a Guid parameter and copies the service's
 * redirect URL into the model.
 */
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.PunchOut.WebApi.V1.ApiModels;
using Jalnotec.PunchOut.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.PunchOut.WebApi.V1.Mappers
{
    public class SessionRequestMapper : ISessionRequestMapper
    {
        public virtual SessionRequestParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            // ToGuid is a core string extension, and the query text is handed to it exactly as
            // received.
            return new SessionRequestParameter
            {
                PunchOutSessionId = apiParameter.ToGuid()
            };
        }

        /// <summary>
        /// The controller's Redirect sends the browser to RedirectUrl whenever an OkObjectResult
        /// holds this model.
        /// </summary>
        public virtual SessionRequestModel MapResult(SessionRequestResult serviceResult, HttpRequestMessage request)
        {
            return new SessionRequestModel
            {
                RedirectUrl = serviceResult.RedirectUrl
            };
        }
    }
}

/*
 * Turns the incoming string into PunchOutSessionId through the ToGuid extension, so how an empty
 * or malformed identifier is treated depends on that extension, not on this class. The result side
 * copies only RedirectUrl; the session objects on SessionRequestResult never reach the API model,
 * and the request message is unused.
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
    using Jalnotec.Core.Extensions;

    public class SessionRequestMapper : ISessionRequestMapper
    {
        public virtual SessionRequestParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new SessionRequestParameter
            {
                PunchOutSessionId = apiParameter.ToGuid()
            };
        }

        public virtual SessionRequestModel MapResult(SessionRequestResult serviceResult, HttpRequestMessage request)
        {
            return new SessionRequestModel()
            {
                RedirectUrl = serviceResult.RedirectUrl
            };
        }
    }
}

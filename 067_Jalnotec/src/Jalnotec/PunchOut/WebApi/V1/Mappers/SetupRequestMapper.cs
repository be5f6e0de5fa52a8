/*
 * Maps the setup request. The raw string becomes SetupRequestParameter.Xml untouched, and the
 * model gets the result's Xml plus a Uri of the site root. The setup request, session and customer
 * order on SetupRequestResult are not passed on, and the HttpRequestMessage goes unread.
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

    public class SetupRequestMapper : ISetupRequestMapper
    {
        public virtual SetupRequestParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new SetupRequestParameter
            {
                Xml = apiParameter
            };
        }

        public virtual SetupRequestModel MapResult(SetupRequestResult serviceResult, HttpRequestMessage request)
        {
            return new SetupRequestModel()
            {
                Xml = serviceResult.Xml,
                Uri = "/"
            };
        }
    }
}

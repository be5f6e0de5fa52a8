/*
 * Converts the raw setup request body into the service parameter, and converts the service result
 * into the API model for the setup endpoint.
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
    public class SetupRequestMapper : ISetupRequestMapper
    {
        /// <summary>
        /// The body text is copied unchanged into Xml; nothing parses it here.
        /// </summary>
        public virtual SetupRequestParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new SetupRequestParameter
            {
                Xml = apiParameter
            };
        }

        /// <summary>
        /// The controller reads Xml only from a CreatedResult; Uri is fixed to "/".
        /// </summary>
        public virtual SetupRequestModel MapResult(SetupRequestResult serviceResult, HttpRequestMessage request)
        {
            return new SetupRequestModel
            {
                Xml = serviceResult.Xml,
                Uri = "/"
            };
        }
    }
}

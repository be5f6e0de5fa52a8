/*
 * Converts the raw profile transaction body into the service parameter, and converts the service
 * result into the API model for that endpoint.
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
    public class ProfileTransactionRequestMapper : IProfileTransactionRequestMapper
    {
        /// <summary>
        /// The raw body text becomes Xml unchanged, with no parsing at this step.
        /// </summary>
        public virtual ProfileTransactionRequestParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new ProfileTransactionRequestParameter
            {
                Xml = apiParameter
            };
        }

        /// <summary>
        /// The controller's GetXml returns this Xml only when the base result is a CreatedResult;
        /// Uri is set to "/".
        /// </summary>
        public virtual ProfileTransactionRequestModel MapResult(ProfileTransactionRequestResult serviceResult, HttpRequestMessage request)
        {
            return new ProfileTransactionRequestModel
            {
                Xml = serviceResult.Xml,
                Uri = "/"
            };
        }
    }
}

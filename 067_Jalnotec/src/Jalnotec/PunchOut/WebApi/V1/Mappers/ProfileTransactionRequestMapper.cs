/*
 * Passes the raw profile transaction request string to ProfileTransactionRequestParameter.Xml and
 * returns the service's Xml with Uri set to the site root. No parsing or validation happens here,
 * so the text reaches the service unchanged. The request message is unused, and the two virtual
 * methods can be overridden independently.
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

    public class ProfileTransactionRequestMapper : IProfileTransactionRequestMapper
    {
        public virtual ProfileTransactionRequestParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new ProfileTransactionRequestParameter
            {
                Xml = apiParameter
            };
        }

        public virtual ProfileTransactionRequestModel MapResult(ProfileTransactionRequestResult serviceResult, HttpRequestMessage request)
        {
            return new ProfileTransactionRequestModel()
            {
                Xml = serviceResult.Xml,
                Uri = "/"
            };
        }
    }
}

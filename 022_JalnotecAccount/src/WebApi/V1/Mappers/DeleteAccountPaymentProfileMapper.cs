/*
 * Converts a delete request for an account payment profile into the service's remove parameter,
 * carrying only the profile id. The request message is not read, and the result side always yields
 * null, so no model is returned.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Core.WebApi.Interfaces;
using System.Net.Http;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
    public class DeleteAccountPaymentProfileMapper : Interfaces.IDeleteAccountPaymentProfileMapper
    {
        public virtual RemoveAccountPaymentProfileParameter MapParameter(
            AccountPaymentProfileParameter apiParameter,
            HttpRequestMessage httpRequestMessage)
        {
            return new RemoveAccountPaymentProfileParameter()
            {
                AccountPaymentProfileId = apiParameter.AccountPaymentProfileId
            };
        }

        public virtual AccountPaymentProfileModel MapResult(
            RemoveAccountPaymentProfileResult serviceResult,
            HttpRequestMessage request)
        {
            // The remove result is not turned into a model; null comes back whatever the result
            // holds.
            return null;
        }
    }
}

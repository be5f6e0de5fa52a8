/*
 * Maps a session delete call to the service's remove parameter. That parameter is created empty,
 * because neither the API string nor the request message feeds into it.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Core.WebApi.Interfaces;
using System.Net.Http;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
    public class DeleteSessionMapper : Interfaces.IDeleteSessionMapper
    {
        public virtual RemoveSessionParameter MapParameter(
            string apiParameter,
            HttpRequestMessage request)
        {
            return new RemoveSessionParameter();
        }

        public virtual SessionModel MapResult(
            RemoveSessionResult serviceResult,
            HttpRequestMessage request)
        {
            // No session model is produced from the remove result; this always returns null.
            return null;
        }
    }
}

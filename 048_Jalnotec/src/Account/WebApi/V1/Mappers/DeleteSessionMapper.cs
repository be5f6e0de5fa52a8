/*
 * Maps a session delete call. The parameter is built empty and ignores the string argument and the
 * request. The result maps to null, so nothing from the service result reaches the response.
 */
using System.Net.Http;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
	public class DeleteSessionMapper : IDeleteSessionMapper
	{
		public virtual RemoveSessionParameter MapParameter(string apiParameter, HttpRequestMessage request)
		{
			return new RemoveSessionParameter();
		}

		public virtual SessionModel MapResult(RemoveSessionResult serviceResult, HttpRequestMessage request)
		{
			return null;
		}
	}
}

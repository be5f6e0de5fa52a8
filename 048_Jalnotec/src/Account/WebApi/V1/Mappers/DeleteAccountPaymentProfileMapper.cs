/*
 * Turns a request to delete an account payment profile into the service parameter, carrying over
 * only the profile id. The result side builds no model and returns null. apiParameter must be
 * non-null, because its id is read directly.
 */
using System.Net.Http;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
	public class DeleteAccountPaymentProfileMapper : IDeleteAccountPaymentProfileMapper
	{
		public virtual RemoveAccountPaymentProfileParameter MapParameter(AccountPaymentProfileParameter apiParameter, HttpRequestMessage httpRequestMessage)
		{
			return new RemoveAccountPaymentProfileParameter
			{
				AccountPaymentProfileId = apiParameter.AccountPaymentProfileId,
			};
		}

		public virtual AccountPaymentProfileModel MapResult(RemoveAccountPaymentProfileResult serviceResult, HttpRequestMessage request)
		{
			return null;
		}
	}
}

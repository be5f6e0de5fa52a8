/*
 * Maps a request for a single account payment profile. The id comes from the API parameter, and
 * custom properties are requested when the expand query lists "properties". The result model is
 * filled from the user payment profile and then from the result itself, and gets a self link on
 * the "AccountPaymentProfileV1" route.
 */
using System;
using System.Linq;
using System.Net.Http;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
	public class GetAccountPaymentProfileMapper : IGetAccountPaymentProfileMapper
	{
		protected readonly IUrlHelper UrlHelper;
		protected readonly IObjectToObjectMapper ObjectToObjectMapper;

		public GetAccountPaymentProfileMapper(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
		{
			UrlHelper = urlHelper;
			ObjectToObjectMapper = objectToObjectMapper;
		}

		public virtual GetAccountPaymentProfileParameter MapParameter(AccountPaymentProfileParameter apiParameter, HttpRequestMessage request)
		{
			var accountPaymentProfileParameter = new GetAccountPaymentProfileParameter
			{
				AccountPaymentProfileId = apiParameter.AccountPaymentProfileId,
				GetCustomProperties = request.GetQueryString("expand")?.ToLower().Split(',').Contains("properties") ?? false
			};
			return accountPaymentProfileParameter;
		}

		public virtual AccountPaymentProfileModel MapResult(GetAccountPaymentProfileResult serviceResult, HttpRequestMessage request)
		{
			var accountPaymentProfileDto = new AccountPaymentProfileModel();
			// Order matters: the second map runs over the first, so fields written from the result
			// object replace those from the profile.
			accountPaymentProfileDto = ObjectToObjectMapper.Map(serviceResult.UserPaymentProfile, accountPaymentProfileDto);
			accountPaymentProfileDto = ObjectToObjectMapper.Map(serviceResult, accountPaymentProfileDto);
			accountPaymentProfileDto.Uri = UrlHelper.Link("AccountPaymentProfileV1", new { id = accountPaymentProfileDto.Id }, request);

			return accountPaymentProfileDto;
		}
	}
}

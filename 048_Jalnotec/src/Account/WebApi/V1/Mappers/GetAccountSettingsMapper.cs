/*
 * Connects account settings to the API. The parameter is always a fresh GetSettingsParameter,
 * built without looking at the string argument or the request. The result is converted as a whole
 * by the object-to-object mapper into an AccountSettingsModel, with no extra fields set.
 */
using System.Net.Http;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
	public class GetAccountSettingsMapper : IGetAccountSettingsMapper
	{
		protected readonly IObjectToObjectMapper ObjectToObjectMapper;

		public GetAccountSettingsMapper(IObjectToObjectMapper objectToObjectMapper)
		{
			ObjectToObjectMapper = objectToObjectMapper;
		}

		public virtual GetSettingsParameter MapParameter(string apiParameter, HttpRequestMessage request)
		{
			return new GetSettingsParameter();
		}

		public virtual AccountSettingsModel MapResult(GetAccountSettingsResult serviceResult, HttpRequestMessage request)
		{
			return ObjectToObjectMapper.Map<GetAccountSettingsResult, AccountSettingsModel>(serviceResult);
		}
	}
}

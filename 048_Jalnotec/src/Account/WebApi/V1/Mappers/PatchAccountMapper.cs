/*
 * Handles account updates. The request body is copied onto an update parameter, and its id is
 * taken from the "accountid" route value. The result is rendered by the single-account mapper,
 * with the new access token added.
 */
using System.Net.Http;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
	public class PatchAccountMapper : IPatchAccountMapper
	{
		protected readonly IGetAccountMapper GetAccountMapper;
		protected readonly IObjectToObjectMapper ObjectToObjectMapper;
		protected readonly IRouteDataProvider RouteDataProvider;

		public PatchAccountMapper(IGetAccountMapper getAccountMapper, IObjectToObjectMapper objectToObjectMapper, IRouteDataProvider routeDataProvider)
		{
			GetAccountMapper = getAccountMapper;
			ObjectToObjectMapper = objectToObjectMapper;
			RouteDataProvider = routeDataProvider;
		}

		public virtual UpdateAccountParameter MapParameter(AccountModel apiParameter, HttpRequestMessage request)
		{
			var accountId = RouteDataProvider.GetRouteValue(request, "accountid");
			var updateAccountParameter = new UpdateAccountParameter();
			ObjectToObjectMapper.Map(apiParameter, updateAccountParameter);
			// Set after the copy, so the route id overrides any Id carried in the body.
			updateAccountParameter.Id = accountId.ToCurrentOrGuid();

			return updateAccountParameter;
		}

		public virtual AccountModel MapResult(UpdateAccountResult serviceResult, HttpRequestMessage request)
		{
			var accountDto = GetAccountMapper.MapResult(serviceResult.GetAccountResult, request);
			// Reusing GetAccountMapper gives the response the same shape and self link as a plain
			// get. AccessToken is the only field set on top.
			accountDto.AccessToken = serviceResult.AccessToken;
			return accountDto;
		}
	}
}

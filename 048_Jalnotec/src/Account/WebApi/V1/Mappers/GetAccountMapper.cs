/*
 * Converts a get-account request into a service parameter. It reads expansion flags, an approver
 * name filter and an optional approver count from the query string. It also maps the service
 * result to an API model, adding the approver name and a self link.
 */
using System;
using System.Linq;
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
	public class GetAccountMapper : IGetAccountMapper
	{
		protected readonly IObjectToObjectMapper ObjectToObjectMapper;
		protected readonly IUrlHelper UrlHelper;

		public GetAccountMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
		{
			ObjectToObjectMapper = objectToObjectMapper;
			UrlHelper = urlHelper;
		}

		public virtual GetAccountParameter MapParameter(string apiParameter, HttpRequestMessage request)
		{
			// expand is lowercased and split on commas without trimming. "Approvers,Roles" sets
			// both flags, but "approvers, roles" misses roles because of the leading space. No
			// expand gives an empty array, so both flags are false.
			var expandValues = request.GetQueryString("expand")?.ToLower().Split(',') ?? Array.Empty<string>();
			var approversUsernameFilter = request.GetQueryString("approversUsernameFilter");

			var getAccountParameter = new GetAccountParameter
				{
					Id = apiParameter.ToCurrentOrGuid(),
					GetAvailableApprovers = expandValues.Contains("approvers"),
					GetAvailableRoles = expandValues.Contains("roles"),
					ApproversUsernameFilter = approversUsernameFilter
				};

			// A missing or non-numeric numberOfApprovers leaves the parameter's default in place.
			if (int.TryParse(request.GetQueryString("numberOfApprovers"), out var numberOfApprovers))
			{
				getAccountParameter.NumberOfApprovers = numberOfApprovers;
			}

			return getAccountParameter;
		}

		public virtual AccountModel MapResult(GetAccountResult serviceResult, HttpRequestMessage request)
		{
			var accountDto = ObjectToObjectMapper.Map<GetAccountResult, AccountModel>(serviceResult);
			// Gives an empty string, not null, when the result has no user profile or that profile
			// has no approver.
			accountDto.Approver = serviceResult.UserProfile?.ApproverUserProfile?.UserName ?? string.Empty;
			accountDto.Uri = UrlHelper.Link("AccountV1", new { id = accountDto.Id }, request);

			return accountDto;
		}
	}
}

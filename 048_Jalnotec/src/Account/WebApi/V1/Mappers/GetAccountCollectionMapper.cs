/*
 * Builds the service query for listing accounts and turns its paged result into an API collection.
 * MapParameter copies the API parameter onto a service parameter that already holds a bill-to id
 * from the query string and an administration flag from Expand. MapResult maps each account
 * through the injected single-account mapper. It then adds pagination, plus previous and next
 * links that GetLink builds on the same "AccountsV1" route.
 */
using System;
using System.Net.Http;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
	public class GetAccountCollectionMapper : IGetAccountCollectionMapper
	{
		protected readonly IGetAccountMapper GetAccountMapper;
		protected readonly IObjectToObjectMapper ObjectToObjectMapper;
		protected readonly IUrlHelper UrlHelper;

		public GetAccountCollectionMapper(IObjectToObjectMapper objectToObjectMapper, IGetAccountMapper getAccountMapper, IUrlHelper urlHelper)
		{
			GetAccountMapper = getAccountMapper;
			ObjectToObjectMapper = objectToObjectMapper;
			UrlHelper = urlHelper;
		}

		public virtual GetAccountCollectionParameter MapParameter(AccountCollectionParameter apiParameter, HttpRequestMessage request)
		{
			// A null apiParameter is replaced by a default instance as the copy source, and
			// IsAdministration then falls to false.
			return ObjectToObjectMapper.Map<AccountCollectionParameter, GetAccountCollectionParameter>(apiParameter ?? new AccountCollectionParameter(),
				new GetAccountCollectionParameter
				{
					BillToId = request.GetQueryString("billtoid").ToCurrentOrGuid(),
					IsAdministration = apiParameter?.Expand?.ContainsCaseInsensitive("administration") ?? false
				});
		}

		public virtual AccountCollectionModel MapResult(GetAccountCollectionResult serviceResult, HttpRequestMessage request)
		{
			var accountCollectionDto = new AccountCollectionModel();
			foreach (var accountResult in serviceResult.GetAccountResults)
			{
				accountCollectionDto.Accounts.Add(GetAccountMapper.MapResult(accountResult, request));
			}

			accountCollectionDto.Pagination = new PaginationModel(serviceResult);
			accountCollectionDto.Uri = UrlHelper.Link("AccountsV1", null, request);
			// Page 1 of 3 gets only a next link, to page 2. Page 3 of 3 gets only a previous link,
			// to page 2. A single page gets neither.
			if (serviceResult.Page > 1)
			{
				accountCollectionDto.Pagination.PrevPageUri = GetLink(serviceResult, request, serviceResult.Page - 1);
			}

			if (serviceResult.Page < serviceResult.TotalPages)
			{
				accountCollectionDto.Pagination.NextPageUri = GetLink(serviceResult, request, serviceResult.Page + 1);
			}

			return accountCollectionDto;
		}

		private string GetLink(GetAccountCollectionResult serviceResult, HttpRequestMessage request, int page)
		{
			// sort, expand and searchText are echoed from the current query string. pageSize comes
			// from the service result, so the linked page uses the size that was actually applied.
			var routeValues = new
			{
				sort = request.GetQueryString("sort"),
				expand = request.GetQueryString("expand"),
				searchText = request.GetQueryString("searchText"),
				pageSize = serviceResult.PageSize,
				page = page
			};

			return UrlHelper.Link("AccountsV1", routeValues, request);
		}
	}
}

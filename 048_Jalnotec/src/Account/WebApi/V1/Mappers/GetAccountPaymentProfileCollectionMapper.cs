/*
 * Lists payment profiles. MapParameter copies the API parameter onto a service parameter and sets
 * GetCustomProperties when Expand names "properties". MapResult builds one model per profile from
 * two mapping passes and gives each a single-item link. It also links the collection itself and
 * its previous and next pages through GetLink on the "AccountPaymentProfilesV1" route.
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
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
	public class GetAccountPaymentProfileCollectionMapper : IGetAccountPaymentProfileCollectionMapper
	{
		protected readonly IUrlHelper UrlHelper;
		protected readonly IObjectToObjectMapper ObjectToObjectMapper;

		public GetAccountPaymentProfileCollectionMapper(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
		{
			UrlHelper = urlHelper;
			ObjectToObjectMapper = objectToObjectMapper;
		}

		public virtual GetAccountPaymentProfileCollectionParameter MapParameter(AccountPaymentProfileCollectionParameter apiParameter, HttpRequestMessage request)
		{
			// Expand is lowercased and split on commas, so "Properties,Other" yields true. A null
			// parameter or Expand yields an empty array and false.
			var expandValues = apiParameter?.Expand?.ToLower().Split(',') ?? Array.Empty<string>();

			return ObjectToObjectMapper.Map<AccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionParameter>(apiParameter ?? new AccountPaymentProfileCollectionParameter(),
				new GetAccountPaymentProfileCollectionParameter
				{
					GetCustomProperties = expandValues.Contains("properties")
				});
		}

		public virtual AccountPaymentProfileCollectionModel MapResult(GetAccountPaymentProfileCollectionResult serviceResult, HttpRequestMessage request)
		{
			var accountPaymentProfileCollectionDto = new AccountPaymentProfileCollectionModel
			{
				Uri = GetLink(serviceResult, request, serviceResult.Page == 1 ? null : serviceResult.Page),
				Pagination = new PaginationModel(serviceResult),
				AccountPaymentProfiles = serviceResult.GetAccountPaymentProfileResults.Select(o =>
				{
					var accountPaymentProfileDto = new AccountPaymentProfileModel();
					// The user payment profile is mapped first and the result object second, so
					// values written by the second pass replace those from the first.
					accountPaymentProfileDto = ObjectToObjectMapper.Map(o.UserPaymentProfile, accountPaymentProfileDto);
					accountPaymentProfileDto = ObjectToObjectMapper.Map(o, accountPaymentProfileDto);
					// Item links use the single-item route, "AccountPaymentProfileV1", with the
					// profile's id as its route value.
					accountPaymentProfileDto.Uri = UrlHelper.Link("AccountPaymentProfileV1", new { accountPaymentProfileId = accountPaymentProfileDto.Id }, request);

					return accountPaymentProfileDto;
				}).ToList()
			};

			// With page 2 of 2, only a previous link to page 1 is added. With page 1 of 2, only a
			// next link to page 2 is added.
			if (serviceResult.Page > 1)
			{
				accountPaymentProfileCollectionDto.Pagination.PrevPageUri = GetLink(serviceResult, request, serviceResult.Page - 1);
			}

			if (serviceResult.Page < serviceResult.TotalPages)
			{
				accountPaymentProfileCollectionDto.Pagination.NextPageUri = GetLink(serviceResult, request, serviceResult.Page + 1);
			}

			return accountPaymentProfileCollectionDto;
		}

		private string GetLink(GetAccountPaymentProfileCollectionResult serviceResult, HttpRequestMessage request, int? page = null)
		{
			// pageSize is echoed raw from the query string, so it is null in these links when the
			// request gave none.
			var routeValues = new
			{
				sort = request.GetQueryString("sort"),
				expand = request.GetQueryString("expand"),
				query = request.GetQueryString("query"),
				pageSize = request.GetQueryString("pageSize"),
				page
			};

			return UrlHelper.Link("AccountPaymentProfilesV1", routeValues, request);
		}
	}
}

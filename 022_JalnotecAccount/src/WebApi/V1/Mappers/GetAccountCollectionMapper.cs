/*
 * Builds the service query for a page of accounts from the API parameters and the query string,
 * then turns the service's page of results into a collection model. Each account in the result
 * goes through the single-account mapper, so it gets the same shape and link as a lone account
 * lookup. Pagination links are built against the same "AccountsV1" route and keep the current
 * sort, expand and search text.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.WebApi.V1.ApiModels;
using Jalnotec.Account.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using System;
using System.Net.Http;

namespace Jalnotec.Account.WebApi.V1.Mappers
{
    public class GetAccountCollectionMapper : Interfaces.IGetAccountCollectionMapper
    {
        /// <summary>
        /// Used for each account in a collection result, so every entry gets its own Uri as well as
        /// its fields.
        /// </summary>
        protected readonly IGetAccountMapper GetAccountMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetAccountCollectionMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IGetAccountMapper getAccountMapper,
            IUrlHelper urlHelper)
        {
            this.GetAccountMapper = getAccountMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetAccountCollectionParameter MapParameter(
            AccountCollectionParameter apiParameter,
            HttpRequestMessage request)
        {
            // A null API parameter is replaced by an empty one. BillToId comes from the "billtoid"
            // query value via ToCurrentOrGuid. IsAdministration is true only when Expand contains
            // "administration", ignoring case, and falls back to false when the parameter or
            // Expand is null. The object mapper then copies the API parameter onto this prepared
            // target.
            return this.ObjectToObjectMapper.Map<AccountCollectionParameter, GetAccountCollectionParameter>(
                apiParameter ?? new AccountCollectionParameter(),
                new GetAccountCollectionParameter
                {
                    BillToId = request.GetQueryString("billtoid").ToCurrentOrGuid(),
                    IsAdministration = apiParameter?.Expand?.ContainsCaseInsensitive("administration") ?? false
                });
        }

        public virtual AccountCollectionModel MapResult(
            GetAccountCollectionResult serviceResult,
            HttpRequestMessage request)
        {
            var model = new AccountCollectionModel();

            foreach (var account in serviceResult.GetAccountResults)
            {
                model.Accounts.Add(this.GetAccountMapper.MapResult(account, request));
            }

            // The result is cast to the paging base type so pagination is built from its page
            // counts.
            model.Pagination = new PaginationModel((Core.Services.PagingResultBase)serviceResult);
            model.Uri = this.UrlHelper.Link("AccountsV1", null, request);

            // Previous and next links appear only when such a page exists. On page 1 of 3 only a
            // next link to page 2 is set, on page 3 of 3 only a previous link to page 2, and a
            // single page gets neither.
            if (serviceResult.Page > 1)
            {
                model.Pagination.PrevPageUri = this.GetLink(serviceResult, request, page: serviceResult.Page - 1);
            }

            if (serviceResult.Page < serviceResult.TotalPages)
            {
                model.Pagination.NextPageUri = this.GetLink(serviceResult, request, page: serviceResult.Page + 1);
            }

            return model;
        }

        /// <summary>
        /// Rebuilds the collection link for another page, copying sort, expand and searchText from
        /// the current query string and the page size from the result. This keeps neighbouring
        /// pages on the same filtering and size.
        /// </summary>
        private string GetLink(GetAccountCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            var apiParameter = new
            {
                Sort = request.GetQueryString("sort"),
                Expand = request.GetQueryString("expand"),
                SearchText = request.GetQueryString("searchText"),
                PageSize = serviceResult.PageSize,
                Page = page
            };

            return this.UrlHelper.Link("AccountsV1", apiParameter, request);
        }
    }
}

/*
 * Translates between the translation dictionary API and the service layer. MapParameter copies the
 * API parameter onto the service parameter through ObjectToObjectMapper and falls back to an empty
 * service parameter when the mapper returns null. MapResult builds API models for the page of
 * entries and adds previous and next links on the TranslationDictionariesV1 route, repeating the
 * request's sort value and the result's page size.
 */
using System.Linq;
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using Jalnotec.Websites.WebApi.V1.ApiModels;
using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    using System;

    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public class GetTranslationDictionaryCollectionMapper : IGetTranslationDictionaryCollectionMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetTranslationDictionaryCollectionMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetTranslationDictionaryCollectionParameter MapParameter(TranslationDictionaryCollectionParameter apiParameter, HttpRequestMessage request) =>
            this.ObjectToObjectMapper.Map<TranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionParameter>(apiParameter) ?? new GetTranslationDictionaryCollectionParameter();

        public virtual TranslationDictionaryCollectionModel MapResult(GetTranslationDictionaryCollectionResult serviceResult, HttpRequestMessage request)
        {
            // LanguageCode comes from the entry's related Language and is null when Language is
            // null; the other fields are copied directly.
            var apiResult = new TranslationDictionaryCollectionModel
            {
                Uri = this.UrlHelper.Link("TranslationDictionariesV1", null, request),
                TranslationDictionaries = serviceResult.TranslationDictionaries.Select(o => new TranslationDictionaryModel { Keyword = o.Keyword, LanguageId = o.LanguageId, Source = o.Source, Translation = o.Translation, LanguageCode = o.Language?.LanguageCode }).ToList(),
                Pagination = new PaginationModel(serviceResult),
            };

            // The previous link is set only after page 1 and the next link only before TotalPages;
            // on page 2 of 2, only PrevPageUri is set, and it points at page 1.
            if (serviceResult.Page > 1)
            {
                apiResult.Pagination.PrevPageUri = this.GetLink(serviceResult, request, serviceResult.Page - 1);
            }

            if (serviceResult.Page < serviceResult.TotalPages)
            {
                apiResult.Pagination.NextPageUri = this.GetLink(serviceResult, request, serviceResult.Page + 1);
            }

            return apiResult;
        }

        /// <summary>
        /// Page links keep the sort query value from the current request and the page size from the
        /// result, so both stay the same from page to page.
        /// </summary>
        private string GetLink(GetTranslationDictionaryCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            var parameters = new { sort = request.GetQueryString("sort"), pagesize = serviceResult.PageSize, page };
            return this.UrlHelper.Link("TranslationDictionariesV1", parameters, request);
        }
    }
}

/*
 * Translates between the site messages API and the service layer. MapParameter turns the request's
 * comma-separated language codes into service flags and a code list. MapResult turns the service
 * page of messages into API models with pagination links. Every link uses the SiteMessagesV1 route
 * through UrlHelper, and the page links repeat the request's sort value and the result's page
 * size.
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
    public class GetSiteMessageCollectionMapper : IGetSiteMessageCollectionMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetSiteMessageCollectionMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetSiteMessageCollectionParameter MapParameter(SiteMessageCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = this.ObjectToObjectMapper.Map<SiteMessageCollectionParameter, GetSiteMessageCollectionParameter>(apiParameter) ?? new GetSiteMessageCollectionParameter();

            // With no language code, only the base messages are requested and language filtering
            // is turned off.
            if (string.IsNullOrEmpty(apiParameter?.LanguageCode))
            {
                serviceParameter.GetBaseMessages = true;
                serviceParameter.FilterByLanguage = false;
            }
            else
            {
                serviceParameter.FilterByLanguage = true;
                // Codes are lowercased before matching, so "EN,Null" becomes ["en", "null"].
                var codes = apiParameter.LanguageCode.ToLower().Split(',');

                // The literal token "null" stands for the base messages, so they are fetched
                // alongside the named languages.
                if (codes.Contains("null"))
                {
                    serviceParameter.GetBaseMessages = true;
                }

                // The "null" token is dropped from the list, so for "en,null" LanguageCodes is
                // ["en"] and GetBaseMessages is true. If "null" is the only token, the list is
                // empty while filtering stays on.
                serviceParameter.LanguageCodes = codes.Where(o => o != "null").ToList();
            }

            return serviceParameter;
        }

        public virtual SiteMessageCollectionModel MapResult(GetSiteMessageCollectionResult serviceResult, HttpRequestMessage request)
        {
            var apiResult = new SiteMessageCollectionModel
            {
                Uri = this.UrlHelper.Link("SiteMessagesV1", null, request),
                SiteMessages = serviceResult.SiteMessages.Select(o => new SiteMessageModel { Name = o.Name, Message = o.Message, LanguageCode = o.LanguageCode }).ToList(),
                Pagination = new PaginationModel(serviceResult),
            };

            // A previous link exists only after page 1, and a next link only before the last page;
            // on page 1 of 3, only NextPageUri is set, and it points at page 2.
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

        private string GetLink(GetSiteMessageCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            // Keeps the request's sort query value and the result's page size, so only the page
            // number changes between links.
            var parameters = new { sort = request.GetQueryString("sort"), pagesize = serviceResult.PageSize, page };
            return this.UrlHelper.Link("SiteMessagesV1", parameters, request);
        }
    }
}

/*
 * Maps autocomplete requests and results between the API and the catalog service. MapParameter
 * copies the search text and the per-type enable flags. MapResult maps the whole service result
 * with the object mapper and adds a self link built from the request's query string. It then
 * rewrites the image of every category, content, product and brand entry through the CDN helper.
 */
using System;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetAutocompleteResultsMapper : IGetAutocompleteResultsMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetAutocompleteResultsMapper(IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            // The URL helper comes from the global dependency locator instead of the constructor,
            // so it is resolved once per mapper instance.
            this.UrlHelper = DependencyLocator.Current.GetInstance<IUrlHelper>();
        }

        public virtual GetAutocompleteParameter MapParameter(AutocompleteParameter apiParameter, HttpRequestMessage request)
        {
            // A null parameter is replaced by a default instance, so every flag takes that type's
            // defaults instead of throwing.
            apiParameter = apiParameter ?? new AutocompleteParameter();

            return new GetAutocompleteParameter
            {
                Query = apiParameter.Query,
                CategoryEnabled = apiParameter.CategoryEnabled,
                ContentEnabled = apiParameter.ContentEnabled,
                ProductEnabled = apiParameter.ProductEnabled,
                BrandEnabled = apiParameter.BrandEnabled,
                SpireContent = apiParameter.SpireContent
            };
        }

        public virtual AutocompleteModel MapResult(GetAutocompleteResult serviceResult, HttpRequestMessage request)
        {
            var result = this.ObjectToObjectMapper.Map<GetAutocompleteResult, AutocompleteModel>(serviceResult);
            // Uri is set after mapping, so this link wins over anything the mapping assigned to
            // it.
            result.Uri = this.GetLink(serviceResult, request);

            result.Categories.ForEach(o => o.Image = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.Image));
            result.Content.ForEach(o => o.Image = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.Image));
            result.Products.ForEach(o => o.Image = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.Image));
            result.Brands.ForEach(o => o.Image = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(o.Image));

            return result;
        }

        protected virtual string GetLink(GetAutocompleteResult serviceResult, HttpRequestMessage request)
        {
            // The link repeats the raw query-string values of the incoming request, not the mapped
            // parameter, and SpireContent is not carried into it.
            var routeValues = new
            {
                query = request.GetQueryString("query"),
                categoryEnabled = request.GetQueryString("categoryEnabled"),
                contentEnabled = request.GetQueryString("contentEnabled"),
                productEnabled = request.GetQueryString("productEnabled"),
                brandEnabled = request.GetQueryString("brandEnabled")
            };
            return this.UrlHelper.Link("AutocompleteV1", routeValues, request);
        }
    }
}

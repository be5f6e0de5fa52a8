/*
 * Converts a paged list of a brand's categories. MapParameter copies the API parameter and turns
 * its Expand list into flags for HTML content and custom properties. MapResult builds pagination
 * from the service result and hands every category to the single-category mapper. It then adds the
 * collection link plus previous and next page links from the resource-URI pipeline.
 */
namespace Jalnotec.Brands.WebApi.V1.Mappers
{
    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Web;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Brands.WebApi.V1.ApiModels;
    using Jalnotec.Brands.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Pipelines.GetResourceUris;
    using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;

    public class GetBrandCategoryCollectionMapper : IGetBrandCategoryCollectionMapper
    {
        private readonly IGetBrandCategoryMapper getBrandCategoryMapper;
        private readonly IGetResourceUrisPipeline brandPipeline;
        private readonly IObjectToObjectMapper objectToObjectMapper;

        public GetBrandCategoryCollectionMapper(IGetBrandCategoryMapper getBrandCategoryMapper, IGetResourceUrisPipeline brandPipeline, IObjectToObjectMapper objectToObjectMapper)
        {
            this.getBrandCategoryMapper = getBrandCategoryMapper;
            this.brandPipeline = brandPipeline;
            this.objectToObjectMapper = objectToObjectMapper;
        }

        public virtual GetBrandCategoryCollectionParameter MapParameter(BrandCategoryCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var result = new GetBrandCategoryCollectionParameter();

            // A null API parameter is allowed and yields a service parameter holding only its
            // defaults.
            if (apiParameter != null)
            {
                this.objectToObjectMapper.Map(apiParameter, result);

                // This runs after the object mapping, so the flags override anything it copied;
                // with a blank Expand they keep the mapped values.
                if (!apiParameter.Expand.IsBlank())
                {
                    // Tokens are lowercased and matched whole, without trimming.
                    // "HtmlContent,Properties" sets both flags, while "htmlcontent, properties"
                    // sets only GetHtmlContent, because the second token is " properties".
                    var expands = apiParameter.Expand.ToLower().Split(',');

                    result.GetHtmlContent = expands.Contains("htmlcontent");
                    result.GetCustomProperties = expands.Contains("properties");
                }
            }

            return result;
        }

        public virtual BrandCategoryCollectionModel MapResult(GetBrandCategoryCollectionResult serviceResult, HttpRequestMessage request)
        {
            var resultApi = new BrandCategoryCollectionModel { Pagination = new PaginationModel(serviceResult) };
            
            foreach (var brandCategoryResult in serviceResult.GetBrandCategoryResults)
            {
                // The single mapper gives each item its own link and CDN image path, and it throws
                // if that link cannot be built.
                resultApi.BrandCategories.Add(this.getBrandCategoryMapper.MapResult(brandCategoryResult, request));
            }

            // The route needs the brand id. Page, page size and total pages let the pipeline
            // produce the previous and next links.
            var uriResult = this.brandPipeline.GetResourceCollectionUri(new GetResourceCollectionUriParameter { RouteName = "BrandCategoriesV1", RouteValues = new { BrandId = serviceResult.Brand.Id }, Request = request, Page = serviceResult.Page, PageSize = serviceResult.PageSize, NumberOfPages = serviceResult.TotalPages });

            if (uriResult.ResultCode != ResultCode.Success)
            {
                throw new HttpException(500, uriResult.Message);
            }

            resultApi.Uri = uriResult.ResourceCollectionUri;
            resultApi.Pagination.PrevPageUri = uriResult.PrevPageResourceCollectionUri;
            resultApi.Pagination.NextPageUri = uriResult.NextPageResourceCollectionUri;

            return resultApi;
        }
    }
}

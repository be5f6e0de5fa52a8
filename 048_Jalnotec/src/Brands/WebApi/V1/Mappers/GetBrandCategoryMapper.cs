/*
 * Converts a single brand category. MapParameter builds the service parameter from the brand and
 * category ids, copies the remaining fields and reads the Expand flags. MapResult maps the result,
 * adds the category's own link and rewrites its featured image path through the CDN helper. The
 * collection mapper calls MapResult once per item.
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
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;

    public class GetBrandCategoryMapper : IGetBrandCategoryMapper
    {
        private readonly IObjectToObjectMapper objectToObjectMapper;
        private readonly IGetResourceUrisPipeline brandPipeline;
        private readonly IUrlHelper urlHelper;

        public GetBrandCategoryMapper(IObjectToObjectMapper objectToObjectMapper, IGetResourceUrisPipeline brandPipeline, IUrlHelper urlHelper)
        {
            this.objectToObjectMapper = objectToObjectMapper;
            this.brandPipeline = brandPipeline;
            this.urlHelper = urlHelper;
        }

        public virtual GetBrandCategoryParameter MapParameter(BrandCategoryParameter apiParameter, HttpRequestMessage request)
        {
            // apiParameter must not be null, since its members are read here directly.
            // GetSubCategories is set before the object mapping runs, so it stays true only if
            // that mapping leaves it alone.
            var result = new GetBrandCategoryParameter
            {
                BrandId = apiParameter.BrandId,
                CategoryId = apiParameter.CategoryId,
                GetSubCategories = true
            };

            this.objectToObjectMapper.Map(apiParameter, result);

            if (!apiParameter.Expand.IsBlank())
            {
                // Parsing matches the collection mapper: lowercase, split on commas, exact token
                // match.
                var expands = apiParameter.Expand.ToLower().Split(',');

                result.GetHtmlContent = expands.Contains("htmlcontent");
                result.GetCustomProperties = expands.Contains("properties");
            }

            return result;
        }

        public virtual BrandCategoryModel MapResult(GetBrandCategoryResult serviceResult, HttpRequestMessage request)
        {
            // The flag is set on the injected mapper itself before the Map call, so it follows the
            // result being mapped now, including each item inside a collection.
            this.objectToObjectMapper.PopulateHtmlContent = serviceResult.GetHtmlContent;
            var resultApi = this.objectToObjectMapper.Map<GetBrandCategoryResult, BrandCategoryModel>(serviceResult);
            // Both ids are needed as route values to build the category's link.
            var uriResult = this.brandPipeline.GetResourceUri(new GetResourceUriParameter { RouteName = "BrandCategoryV1", RouteValues = new { BrandId = serviceResult.BrandId, CategoryId = serviceResult.CategoryId }, Request = request });

            if (uriResult.ResultCode != ResultCode.Success)
            {
                throw new HttpException(500, uriResult.Message);
            }

            resultApi.Uri = uriResult.ResourceUri;
            resultApi.FeaturedImagePath = this.urlHelper.CreateCdnLinkIfCdnIsEnabled(resultApi.FeaturedImagePath);

            return resultApi;
        }
    }
}
